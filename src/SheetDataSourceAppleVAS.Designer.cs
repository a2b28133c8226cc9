namespace Dallatix.AppBlaster
{
    partial class SheetDataSourceAppleVAS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbBitCount = new System.Windows.Forms.ComboBox();
            this.lBitCount = new System.Windows.Forms.Label();
            this.lTypeIdentifier = new System.Windows.Forms.Label();
            this.btDallatixValues = new System.Windows.Forms.Button();
            this.hPrivateKey = new System.Windows.Forms.Label();
            this.lPrivateKey = new System.Windows.Forms.Label();
            this.cbTypeIdentifier = new System.Windows.Forms.ComboBox();
            this.tbPrivateKey = new System.Windows.Forms.TextBox();
            this.lIDByteCount = new System.Windows.Forms.Label();
            this.cbIDByteCount = new System.Windows.Forms.ComboBox();
            this.ckConvertToBinary = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbBitCount
            // 
            this.cbBitCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBitCount.FormattingEnabled = true;
            this.cbBitCount.Location = new System.Drawing.Point(113, 87);
            this.cbBitCount.Name = "cbBitCount";
            this.cbBitCount.Size = new System.Drawing.Size(106, 21);
            this.cbBitCount.TabIndex = 7;
            this.cbBitCount.Visible = false;
            this.cbBitCount.SelectedIndexChanged += new System.EventHandler(this.cbBitCount_SelectedIndexChanged);
            // 
            // lBitCount
            // 
            this.lBitCount.AutoSize = true;
            this.lBitCount.Location = new System.Drawing.Point(50, 90);
            this.lBitCount.Name = "lBitCount";
            this.lBitCount.Size = new System.Drawing.Size(57, 13);
            this.lBitCount.TabIndex = 8;
            this.lBitCount.Text = "ID Length:";
            this.lBitCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lBitCount.Visible = false;
            // 
            // lTypeIdentifier
            // 
            this.lTypeIdentifier.AutoSize = true;
            this.lTypeIdentifier.Location = new System.Drawing.Point(30, 193);
            this.lTypeIdentifier.Name = "lTypeIdentifier";
            this.lTypeIdentifier.Size = new System.Drawing.Size(77, 13);
            this.lTypeIdentifier.TabIndex = 50;
            this.lTypeIdentifier.Text = "Type Identifier:";
            this.lTypeIdentifier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.hPrivateKey.Location = new System.Drawing.Point(374, 224);
            this.hPrivateKey.Name = "hPrivateKey";
            this.hPrivateKey.Size = new System.Drawing.Size(73, 13);
            this.hPrivateKey.TabIndex = 64;
            this.hPrivateKey.Text = "(32 hex bytes)";
            this.hPrivateKey.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lPrivateKey
            // 
            this.lPrivateKey.AutoSize = true;
            this.lPrivateKey.Location = new System.Drawing.Point(43, 224);
            this.lPrivateKey.Name = "lPrivateKey";
            this.lPrivateKey.Size = new System.Drawing.Size(64, 13);
            this.lPrivateKey.TabIndex = 51;
            this.lPrivateKey.Text = "Private Key:";
            this.lPrivateKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTypeIdentifier
            // 
            this.cbTypeIdentifier.FormattingEnabled = true;
            this.cbTypeIdentifier.Items.AddRange(new object[] {
            "pass.com.dallatix.mobilebadge.20"});
            this.cbTypeIdentifier.Location = new System.Drawing.Point(113, 190);
            this.cbTypeIdentifier.Name = "cbTypeIdentifier";
            this.cbTypeIdentifier.Size = new System.Drawing.Size(255, 21);
            this.cbTypeIdentifier.TabIndex = 65;
            // 
            // tbPrivateKey
            // 
            this.tbPrivateKey.Location = new System.Drawing.Point(113, 221);
            this.tbPrivateKey.Name = "tbPrivateKey";
            this.tbPrivateKey.Size = new System.Drawing.Size(255, 20);
            this.tbPrivateKey.TabIndex = 66;
            // 
            // lIDByteCount
            // 
            this.lIDByteCount.AutoSize = true;
            this.lIDByteCount.Location = new System.Drawing.Point(40, 117);
            this.lIDByteCount.Name = "lIDByteCount";
            this.lIDByteCount.Size = new System.Drawing.Size(67, 13);
            this.lIDByteCount.TabIndex = 71;
            this.lIDByteCount.Text = "ID Bit Count:";
            this.lIDByteCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbIDByteCount
            // 
            this.cbIDByteCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIDByteCount.FormattingEnabled = true;
            this.cbIDByteCount.Location = new System.Drawing.Point(113, 114);
            this.cbIDByteCount.Name = "cbIDByteCount";
            this.cbIDByteCount.Size = new System.Drawing.Size(106, 21);
            this.cbIDByteCount.TabIndex = 70;
            this.cbIDByteCount.SelectedIndexChanged += new System.EventHandler(this.cbIDByteCount_SelectedIndexChanged);
            // 
            // ckConvertToBinary
            // 
            this.ckConvertToBinary.AutoSize = true;
            this.ckConvertToBinary.Checked = true;
            this.ckConvertToBinary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckConvertToBinary.Location = new System.Drawing.Point(113, 141);
            this.ckConvertToBinary.Name = "ckConvertToBinary";
            this.ckConvertToBinary.Size = new System.Drawing.Size(106, 17);
            this.ckConvertToBinary.TabIndex = 72;
            this.ckConvertToBinary.Text = "Convert to binary";
            this.ckConvertToBinary.UseVisualStyleBackColor = true;
            // 
            // SheetDataSourceAppleVAS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckConvertToBinary);
            this.Controls.Add(this.lIDByteCount);
            this.Controls.Add(this.cbIDByteCount);
            this.Controls.Add(this.tbPrivateKey);
            this.Controls.Add(this.lTypeIdentifier);
            this.Controls.Add(this.cbTypeIdentifier);
            this.Controls.Add(this.lPrivateKey);
            this.Controls.Add(this.hPrivateKey);
            this.Controls.Add(this.btDallatixValues);
            this.Controls.Add(this.lBitCount);
            this.Controls.Add(this.cbBitCount);
            this.Name = "SheetDataSourceAppleVAS";
            this.Size = new System.Drawing.Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbBitCount;
        private System.Windows.Forms.Label lBitCount;
        private System.Windows.Forms.Label lTypeIdentifier;
        private System.Windows.Forms.Button btDallatixValues;
        private System.Windows.Forms.Label hPrivateKey;
        private System.Windows.Forms.Label lPrivateKey;
        private System.Windows.Forms.ComboBox cbTypeIdentifier;
        private System.Windows.Forms.TextBox tbPrivateKey;
        private System.Windows.Forms.Label lIDByteCount;
        private System.Windows.Forms.ComboBox cbIDByteCount;
        private System.Windows.Forms.CheckBox ckConvertToBinary;
    }
}
