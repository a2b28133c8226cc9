namespace Dallatix.AppBlaster {
    partial class SheetOptions {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btDefault = new System.Windows.Forms.Button();
            this.cbKeyboardRate = new System.Windows.Forms.ComboBox();
            this.cbUSBSerialnumber = new System.Windows.Forms.ComboBox();
            this.cbUSBRemoteWakeup = new System.Windows.Forms.ComboBox();
            this.cbExecuteApp = new System.Windows.Forms.ComboBox();
            this.lKeyboardRate = new System.Windows.Forms.Label();
            this.lUSBSerialnumber = new System.Windows.Forms.Label();
            this.lUSBRemoteWakeup = new System.Windows.Forms.Label();
            this.lExecuteApp = new System.Windows.Forms.Label();
            this.lDefinitions = new System.Windows.Forms.Label();
            this.tbDefinitions = new System.Windows.Forms.TextBox();
            this.ckAcceptUpgradeCard = new System.Windows.Forms.CheckBox();
            this.ckAcceptConfigCard = new System.Windows.Forms.CheckBox();
            this.cbUSBStack = new System.Windows.Forms.ComboBox();
            this.lUSBStack = new System.Windows.Forms.Label();
            this.cbKeyboardLayout = new System.Windows.Forms.ComboBox();
            this.cbKeyboardSendAlt = new System.Windows.Forms.ComboBox();
            this.lWatchdog = new System.Windows.Forms.Label();
            this.cbWatchdog = new System.Windows.Forms.ComboBox();
            this.lKeyboardLayout = new System.Windows.Forms.Label();
            this.lKeyboardSendAlt = new System.Windows.Forms.Label();
            this.cbHostChannel = new System.Windows.Forms.ComboBox();
            this.lHostChannel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btDefault
            // 
            this.btDefault.Location = new System.Drawing.Point(358, 306);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(103, 38);
            this.btDefault.TabIndex = 17;
            this.btDefault.Text = "Standard";
            this.btDefault.UseVisualStyleBackColor = true;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // cbKeyboardRate
            // 
            this.cbKeyboardRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyboardRate.FormattingEnabled = true;
            this.cbKeyboardRate.Location = new System.Drawing.Point(142, 111);
            this.cbKeyboardRate.Name = "cbKeyboardRate";
            this.cbKeyboardRate.Size = new System.Drawing.Size(156, 21);
            this.cbKeyboardRate.TabIndex = 18;
            // 
            // cbUSBSerialnumber
            // 
            this.cbUSBSerialnumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUSBSerialnumber.FormattingEnabled = true;
            this.cbUSBSerialnumber.Location = new System.Drawing.Point(142, 192);
            this.cbUSBSerialnumber.Name = "cbUSBSerialnumber";
            this.cbUSBSerialnumber.Size = new System.Drawing.Size(156, 21);
            this.cbUSBSerialnumber.TabIndex = 19;
            // 
            // cbUSBRemoteWakeup
            // 
            this.cbUSBRemoteWakeup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUSBRemoteWakeup.FormattingEnabled = true;
            this.cbUSBRemoteWakeup.Location = new System.Drawing.Point(142, 219);
            this.cbUSBRemoteWakeup.Name = "cbUSBRemoteWakeup";
            this.cbUSBRemoteWakeup.Size = new System.Drawing.Size(156, 21);
            this.cbUSBRemoteWakeup.TabIndex = 20;
            // 
            // cbExecuteApp
            // 
            this.cbExecuteApp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExecuteApp.FormattingEnabled = true;
            this.cbExecuteApp.Location = new System.Drawing.Point(142, 246);
            this.cbExecuteApp.Name = "cbExecuteApp";
            this.cbExecuteApp.Size = new System.Drawing.Size(156, 21);
            this.cbExecuteApp.TabIndex = 21;
            // 
            // lKeyboardRate
            // 
            this.lKeyboardRate.AutoSize = true;
            this.lKeyboardRate.Location = new System.Drawing.Point(30, 114);
            this.lKeyboardRate.Name = "lKeyboardRate";
            this.lKeyboardRate.Size = new System.Drawing.Size(106, 13);
            this.lKeyboardRate.TabIndex = 30;
            this.lKeyboardRate.Text = "USB Keyboard Rate:";
            this.lKeyboardRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lUSBSerialnumber
            // 
            this.lUSBSerialnumber.AutoSize = true;
            this.lUSBSerialnumber.Location = new System.Drawing.Point(40, 195);
            this.lUSBSerialnumber.Name = "lUSBSerialnumber";
            this.lUSBSerialnumber.Size = new System.Drawing.Size(96, 13);
            this.lUSBSerialnumber.TabIndex = 31;
            this.lUSBSerialnumber.Text = "USB Serialnumber:";
            this.lUSBSerialnumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lUSBRemoteWakeup
            // 
            this.lUSBRemoteWakeup.AutoSize = true;
            this.lUSBRemoteWakeup.Location = new System.Drawing.Point(20, 222);
            this.lUSBRemoteWakeup.Name = "lUSBRemoteWakeup";
            this.lUSBRemoteWakeup.Size = new System.Drawing.Size(116, 13);
            this.lUSBRemoteWakeup.TabIndex = 32;
            this.lUSBRemoteWakeup.Text = "USB Remote Wakeup:";
            this.lUSBRemoteWakeup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lExecuteApp
            // 
            this.lExecuteApp.AutoSize = true;
            this.lExecuteApp.Location = new System.Drawing.Point(65, 249);
            this.lExecuteApp.Name = "lExecuteApp";
            this.lExecuteApp.Size = new System.Drawing.Size(71, 13);
            this.lExecuteApp.TabIndex = 33;
            this.lExecuteApp.Text = "Execute App:";
            this.lExecuteApp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lDefinitions
            // 
            this.lDefinitions.AutoSize = true;
            this.lDefinitions.Location = new System.Drawing.Point(77, 83);
            this.lDefinitions.Name = "lDefinitions";
            this.lDefinitions.Size = new System.Drawing.Size(59, 13);
            this.lDefinitions.TabIndex = 34;
            this.lDefinitions.Text = "Definitions:";
            this.lDefinitions.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbDefinitions
            // 
            this.tbDefinitions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDefinitions.Location = new System.Drawing.Point(142, 80);
            this.tbDefinitions.Name = "tbDefinitions";
            this.tbDefinitions.Size = new System.Drawing.Size(255, 20);
            this.tbDefinitions.TabIndex = 35;
            // 
            // ckAcceptUpgradeCard
            // 
            this.ckAcceptUpgradeCard.AutoSize = true;
            this.ckAcceptUpgradeCard.Location = new System.Drawing.Point(259, 36);
            this.ckAcceptUpgradeCard.Name = "ckAcceptUpgradeCard";
            this.ckAcceptUpgradeCard.Size = new System.Drawing.Size(134, 17);
            this.ckAcceptUpgradeCard.TabIndex = 57;
            this.ckAcceptUpgradeCard.Text = "Accept Upgrade Cards";
            this.ckAcceptUpgradeCard.UseVisualStyleBackColor = true;
            // 
            // ckAcceptConfigCard
            // 
            this.ckAcceptConfigCard.AutoSize = true;
            this.ckAcceptConfigCard.Location = new System.Drawing.Point(87, 36);
            this.ckAcceptConfigCard.Name = "ckAcceptConfigCard";
            this.ckAcceptConfigCard.Size = new System.Drawing.Size(155, 17);
            this.ckAcceptConfigCard.TabIndex = 56;
            this.ckAcceptConfigCard.Text = "Accept Configuration Cards";
            this.ckAcceptConfigCard.UseVisualStyleBackColor = true;
            // 
            // cbUSBStack
            // 
            this.cbUSBStack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUSBStack.FormattingEnabled = true;
            this.cbUSBStack.Location = new System.Drawing.Point(142, 327);
            this.cbUSBStack.Name = "cbUSBStack";
            this.cbUSBStack.Size = new System.Drawing.Size(156, 21);
            this.cbUSBStack.TabIndex = 58;
            this.cbUSBStack.Visible = false;
            // 
            // lUSBStack
            // 
            this.lUSBStack.AutoSize = true;
            this.lUSBStack.Location = new System.Drawing.Point(73, 330);
            this.lUSBStack.Name = "lUSBStack";
            this.lUSBStack.Size = new System.Drawing.Size(63, 13);
            this.lUSBStack.TabIndex = 59;
            this.lUSBStack.Text = "USB Stack:";
            this.lUSBStack.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lUSBStack.Visible = false;
            // 
            // cbKeyboardLayout
            // 
            this.cbKeyboardLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyboardLayout.FormattingEnabled = true;
            this.cbKeyboardLayout.Location = new System.Drawing.Point(142, 138);
            this.cbKeyboardLayout.Name = "cbKeyboardLayout";
            this.cbKeyboardLayout.Size = new System.Drawing.Size(156, 21);
            this.cbKeyboardLayout.TabIndex = 60;
            // 
            // cbKeyboardSendAlt
            // 
            this.cbKeyboardSendAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyboardSendAlt.FormattingEnabled = true;
            this.cbKeyboardSendAlt.Location = new System.Drawing.Point(142, 165);
            this.cbKeyboardSendAlt.Name = "cbKeyboardSendAlt";
            this.cbKeyboardSendAlt.Size = new System.Drawing.Size(156, 21);
            this.cbKeyboardSendAlt.TabIndex = 61;
            // 
            // lWatchdog
            // 
            this.lWatchdog.AutoSize = true;
            this.lWatchdog.Location = new System.Drawing.Point(76, 303);
            this.lWatchdog.Name = "lWatchdog";
            this.lWatchdog.Size = new System.Drawing.Size(60, 13);
            this.lWatchdog.TabIndex = 63;
            this.lWatchdog.Text = "Watchdog:";
            this.lWatchdog.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbWatchdog
            // 
            this.cbWatchdog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWatchdog.FormattingEnabled = true;
            this.cbWatchdog.Location = new System.Drawing.Point(142, 300);
            this.cbWatchdog.Name = "cbWatchdog";
            this.cbWatchdog.Size = new System.Drawing.Size(156, 21);
            this.cbWatchdog.TabIndex = 62;
            // 
            // lKeyboardLayout
            // 
            this.lKeyboardLayout.AutoSize = true;
            this.lKeyboardLayout.Location = new System.Drawing.Point(20, 141);
            this.lKeyboardLayout.Name = "lKeyboardLayout";
            this.lKeyboardLayout.Size = new System.Drawing.Size(115, 13);
            this.lKeyboardLayout.TabIndex = 64;
            this.lKeyboardLayout.Text = "USB Keyboard Layout:";
            this.lKeyboardLayout.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lKeyboardSendAlt
            // 
            this.lKeyboardSendAlt.AutoSize = true;
            this.lKeyboardSendAlt.Location = new System.Drawing.Point(3, 168);
            this.lKeyboardSendAlt.Name = "lKeyboardSendAlt";
            this.lKeyboardSendAlt.Size = new System.Drawing.Size(131, 13);
            this.lKeyboardSendAlt.TabIndex = 65;
            this.lKeyboardSendAlt.Text = "USB Keyboard Send ALT:";
            this.lKeyboardSendAlt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbHostChannel
            // 
            this.cbHostChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHostChannel.FormattingEnabled = true;
            this.cbHostChannel.Location = new System.Drawing.Point(142, 273);
            this.cbHostChannel.Name = "cbHostChannel";
            this.cbHostChannel.Size = new System.Drawing.Size(156, 21);
            this.cbHostChannel.TabIndex = 66;
            // 
            // lHostChannel
            // 
            this.lHostChannel.AutoSize = true;
            this.lHostChannel.Location = new System.Drawing.Point(60, 276);
            this.lHostChannel.Name = "lHostChannel";
            this.lHostChannel.Size = new System.Drawing.Size(74, 13);
            this.lHostChannel.TabIndex = 67;
            this.lHostChannel.Text = "Host Channel:";
            this.lHostChannel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SheetOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lHostChannel);
            this.Controls.Add(this.cbHostChannel);
            this.Controls.Add(this.lKeyboardSendAlt);
            this.Controls.Add(this.lKeyboardLayout);
            this.Controls.Add(this.lWatchdog);
            this.Controls.Add(this.cbWatchdog);
            this.Controls.Add(this.cbKeyboardSendAlt);
            this.Controls.Add(this.cbKeyboardLayout);
            this.Controls.Add(this.lUSBStack);
            this.Controls.Add(this.cbUSBStack);
            this.Controls.Add(this.ckAcceptUpgradeCard);
            this.Controls.Add(this.ckAcceptConfigCard);
            this.Controls.Add(this.tbDefinitions);
            this.Controls.Add(this.lDefinitions);
            this.Controls.Add(this.lExecuteApp);
            this.Controls.Add(this.lUSBRemoteWakeup);
            this.Controls.Add(this.lUSBSerialnumber);
            this.Controls.Add(this.lKeyboardRate);
            this.Controls.Add(this.cbExecuteApp);
            this.Controls.Add(this.cbUSBRemoteWakeup);
            this.Controls.Add(this.cbUSBSerialnumber);
            this.Controls.Add(this.cbKeyboardRate);
            this.Controls.Add(this.btDefault);
            this.Name = "SheetOptions";
            this.Size = new System.Drawing.Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btDefault;
        private System.Windows.Forms.ComboBox cbKeyboardRate;
        private System.Windows.Forms.ComboBox cbUSBSerialnumber;
        private System.Windows.Forms.ComboBox cbUSBRemoteWakeup;
        private System.Windows.Forms.ComboBox cbExecuteApp;
        private System.Windows.Forms.Label lKeyboardRate;
        private System.Windows.Forms.Label lUSBSerialnumber;
        private System.Windows.Forms.Label lUSBRemoteWakeup;
        private System.Windows.Forms.Label lExecuteApp;
        private System.Windows.Forms.Label lDefinitions;
        public System.Windows.Forms.TextBox tbDefinitions;
        public System.Windows.Forms.CheckBox ckAcceptUpgradeCard;
        public System.Windows.Forms.CheckBox ckAcceptConfigCard;
        private System.Windows.Forms.ComboBox cbUSBStack;
        private System.Windows.Forms.Label lUSBStack;
        private System.Windows.Forms.ComboBox cbKeyboardLayout;
        private System.Windows.Forms.ComboBox cbKeyboardSendAlt;
        private System.Windows.Forms.Label lWatchdog;
        private System.Windows.Forms.ComboBox cbWatchdog;
        private System.Windows.Forms.Label lKeyboardLayout;
        private System.Windows.Forms.Label lKeyboardSendAlt;
        private System.Windows.Forms.ComboBox cbHostChannel;
        private System.Windows.Forms.Label lHostChannel;
    }
}
