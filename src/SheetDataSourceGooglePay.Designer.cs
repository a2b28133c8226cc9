namespace Dallatix.AppBlaster
{
    partial class SheetDataSourceGooglePay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbBitCount = new System.Windows.Forms.ComboBox();
            this.lBitCount = new System.Windows.Forms.Label();
            this.lCollectorID = new System.Windows.Forms.Label();
            this.btDallatixValues = new System.Windows.Forms.Button();
            this.hPrivateKey = new System.Windows.Forms.Label();
            this.lPrivateKey = new System.Windows.Forms.Label();
            this.cbCollectorID = new System.Windows.Forms.ComboBox();
            this.hCollectorID = new System.Windows.Forms.Label();
            this.tbPrivateKey = new System.Windows.Forms.TextBox();
            this.lIDByteCount = new System.Windows.Forms.Label();
            this.cbIDByteCount = new System.Windows.Forms.ComboBox();
            this.ckConvertToBinary = new System.Windows.Forms.CheckBox();
            this.lKeyVersion = new System.Windows.Forms.Label();
            this.tbKeyVersion = new System.Windows.Forms.TextBox();
            this.hKeyVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbBitCount
            // 
            this.cbBitCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBitCount.FormattingEnabled = true;
            this.cbBitCount.Location = new System.Drawing.Point(136, 87);
            this.cbBitCount.Name = "cbBitCount";
            this.cbBitCount.Size = new System.Drawing.Size(106, 21);
            this.cbBitCount.TabIndex = 7;
            this.cbBitCount.Visible = false;
            this.cbBitCount.SelectedIndexChanged += new System.EventHandler(this.cbBitCount_SelectedIndexChanged);
            // 
            // lBitCount
            // 
            this.lBitCount.AutoSize = true;
            this.lBitCount.Location = new System.Drawing.Point(73, 90);
            this.lBitCount.Name = "lBitCount";
            this.lBitCount.Size = new System.Drawing.Size(57, 13);
            this.lBitCount.TabIndex = 8;
            this.lBitCount.Text = "ID Length:";
            this.lBitCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lBitCount.Visible = false;
            // 
            // lCollectorID
            // 
            this.lCollectorID.AutoSize = true;
            this.lCollectorID.Location = new System.Drawing.Point(63, 193);
            this.lCollectorID.Name = "lCollectorID";
            this.lCollectorID.Size = new System.Drawing.Size(65, 13);
            this.lCollectorID.TabIndex = 50;
            this.lCollectorID.Text = "Collector ID:";
            this.lCollectorID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btDallatixValues
            // 
            this.btDallatixValues.Location = new System.Drawing.Point(358, 306);
            this.btDallatixValues.Name = "btDallatixValues";
            this.btDallatixValues.Size = new System.Drawing.Size(103, 38);
            this.btDallatixValues.TabIndex = 59;
            this.btDallatixValues.Text = "Dallatix Values";
            this.btDallatixValues.UseVisualStyleBackColor = true;
            this.btDallatixValues.Click += new System.EventHandler(this.btDemoValues_Click);
            // 
            // hPrivateKey
            // 
            this.hPrivateKey.AutoSize = true;
            this.hPrivateKey.Location = new System.Drawing.Point(381, 224);
            this.hPrivateKey.Name = "hPrivateKey";
            this.hPrivateKey.Size = new System.Drawing.Size(73, 13);
            this.hPrivateKey.TabIndex = 64;
            this.hPrivateKey.Text = "(32 hex bytes)";
            this.hPrivateKey.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lPrivateKey
            // 
            this.lPrivateKey.AutoSize = true;
            this.lPrivateKey.Location = new System.Drawing.Point(66, 224);
            this.lPrivateKey.Name = "lPrivateKey";
            this.lPrivateKey.Size = new System.Drawing.Size(64, 13);
            this.lPrivateKey.TabIndex = 51;
            this.lPrivateKey.Text = "Private Key:";
            this.lPrivateKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCollectorID
            // 
            this.cbCollectorID.FormattingEnabled = true;
            this.cbCollectorID.Items.AddRange(new object[] {
            "00000000"});
            this.cbCollectorID.Location = new System.Drawing.Point(136, 190);
            this.cbCollectorID.Name = "cbCollectorID";
            this.cbCollectorID.Size = new System.Drawing.Size(239, 21);
            this.cbCollectorID.TabIndex = 65;
            // 
            // hCollectorID
            // 
            this.hCollectorID.AutoSize = true;
            this.hCollectorID.Location = new System.Drawing.Point(381, 193);
            this.hCollectorID.Name = "hCollectorID";
            this.hCollectorID.Size = new System.Drawing.Size(87, 13);
            this.hCollectorID.TabIndex = 66;
            this.hCollectorID.Text = "(decimal number)";
            this.hCollectorID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbPrivateKey
            // 
            this.tbPrivateKey.Location = new System.Drawing.Point(136, 221);
            this.tbPrivateKey.Name = "tbPrivateKey";
            this.tbPrivateKey.Size = new System.Drawing.Size(239, 20);
            this.tbPrivateKey.TabIndex = 67;
            // 
            // lIDByteCount
            // 
            this.lIDByteCount.AutoSize = true;
            this.lIDByteCount.Location = new System.Drawing.Point(63, 117);
            this.lIDByteCount.Name = "lIDByteCount";
            this.lIDByteCount.Size = new System.Drawing.Size(67, 13);
            this.lIDByteCount.TabIndex = 69;
            this.lIDByteCount.Text = "ID Bit Count:";
            this.lIDByteCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbIDByteCount
            // 
            this.cbIDByteCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIDByteCount.FormattingEnabled = true;
            this.cbIDByteCount.Location = new System.Drawing.Point(136, 114);
            this.cbIDByteCount.Name = "cbIDByteCount";
            this.cbIDByteCount.Size = new System.Drawing.Size(106, 21);
            this.cbIDByteCount.TabIndex = 68;
            this.cbIDByteCount.SelectedIndexChanged += new System.EventHandler(this.cbIDByteCount_SelectedIndexChanged);
            // 
            // ckConvertToBinary
            // 
            this.ckConvertToBinary.AutoSize = true;
            this.ckConvertToBinary.Checked = true;
            this.ckConvertToBinary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckConvertToBinary.Location = new System.Drawing.Point(136, 141);
            this.ckConvertToBinary.Name = "ckConvertToBinary";
            this.ckConvertToBinary.Size = new System.Drawing.Size(106, 17);
            this.ckConvertToBinary.TabIndex = 70;
            this.ckConvertToBinary.Text = "Convert to binary";
            this.ckConvertToBinary.UseVisualStyleBackColor = true;
            // 
            // lKeyVersion
            // 
            this.lKeyVersion.AutoSize = true;
            this.lKeyVersion.Location = new System.Drawing.Point(10, 255);
            this.lKeyVersion.Name = "lKeyVersion";
            this.lKeyVersion.Size = new System.Drawing.Size(120, 13);
            this.lKeyVersion.TabIndex = 71;
            this.lKeyVersion.Text = "Long Term Key Version:";
            this.lKeyVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbKeyVersion
            // 
            this.tbKeyVersion.Location = new System.Drawing.Point(136, 252);
            this.tbKeyVersion.Name = "tbKeyVersion";
            this.tbKeyVersion.Size = new System.Drawing.Size(106, 20);
            this.tbKeyVersion.TabIndex = 72;
            // 
            // hKeyVersion
            // 
            this.hKeyVersion.AutoSize = true;
            this.hKeyVersion.Location = new System.Drawing.Point(248, 255);
            this.hKeyVersion.Name = "hKeyVersion";
            this.hKeyVersion.Size = new System.Drawing.Size(67, 13);
            this.hKeyVersion.TabIndex = 73;
            this.hKeyVersion.Text = "(4 hex bytes)";
            this.hKeyVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SheetDataSourceGooglePay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hKeyVersion);
            this.Controls.Add(this.tbKeyVersion);
            this.Controls.Add(this.lKeyVersion);
            this.Controls.Add(this.ckConvertToBinary);
            this.Controls.Add(this.lIDByteCount);
            this.Controls.Add(this.cbIDByteCount);
            this.Controls.Add(this.tbPrivateKey);
            this.Controls.Add(this.hCollectorID);
            this.Controls.Add(this.lCollectorID);
            this.Controls.Add(this.cbCollectorID);
            this.Controls.Add(this.lPrivateKey);
            this.Controls.Add(this.hPrivateKey);
            this.Controls.Add(this.btDallatixValues);
            this.Controls.Add(this.lBitCount);
            this.Controls.Add(this.cbBitCount);
            this.Name = "SheetDataSourceGooglePay";
            this.Size = new System.Drawing.Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbBitCount;
        private System.Windows.Forms.Label lBitCount;
        private System.Windows.Forms.Label lCollectorID;
        private System.Windows.Forms.Button btDallatixValues;
        private System.Windows.Forms.Label hPrivateKey;
        private System.Windows.Forms.Label lPrivateKey;
        private System.Windows.Forms.ComboBox cbCollectorID;
        private System.Windows.Forms.Label hCollectorID;
        private System.Windows.Forms.TextBox tbPrivateKey;
        private System.Windows.Forms.Label lIDByteCount;
        private System.Windows.Forms.ComboBox cbIDByteCount;
        private System.Windows.Forms.CheckBox ckConvertToBinary;
        private System.Windows.Forms.Label lKeyVersion;
        private System.Windows.Forms.TextBox tbKeyVersion;
        private System.Windows.Forms.Label hKeyVersion;
    }
}
