namespace Dallatix.AppBlaster
{
    partial class SheetDataSourceOrangePackIDHCEA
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

		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbBitCount = new System.Windows.Forms.ComboBox();
			this.lBitCount = new System.Windows.Forms.Label();
			this.lContactlessID = new System.Windows.Forms.Label();
			this.lZoneID = new System.Windows.Forms.Label();
			this.lAccessMasterKey = new System.Windows.Forms.Label();
			this.cbContactlessID = new System.Windows.Forms.ComboBox();
			this.cbZoneID = new System.Windows.Forms.ComboBox();
			this.cbAccessMasterKey = new System.Windows.Forms.ComboBox();
			this.btDemoValues = new System.Windows.Forms.Button();
			this.hServiceID = new System.Windows.Forms.Label();
			this.hAccessID = new System.Windows.Forms.Label();
			this.hAccessMasterKey = new System.Windows.Forms.Label();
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
			this.cbBitCount.SelectedIndexChanged += new System.EventHandler(cbBitCount_SelectedIndexChanged);
			// 
			// lBitCount
			// 
			this.lBitCount.AutoSize = true;
			this.lBitCount.Location = new System.Drawing.Point(51, 90);
			this.lBitCount.Name = "lBitCount";
			this.lBitCount.Size = new System.Drawing.Size(57, 13);
			this.lBitCount.TabIndex = 8;
			this.lBitCount.Text = "ID Length:";
			this.lBitCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lContactlessID
			// 
			this.lContactlessID.AutoSize = true;
			this.lContactlessID.Location = new System.Drawing.Point(29, 170);
			this.lContactlessID.Name = "lContactlessID";
			this.lContactlessID.Size = new System.Drawing.Size(79, 13);
			this.lContactlessID.TabIndex = 50;
			this.lContactlessID.Text = "Contactless ID:";
			this.lContactlessID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lZoneID
			// 
			this.lZoneID.AutoSize = true;
			this.lZoneID.Location = new System.Drawing.Point(59, 197);
			this.lZoneID.Name = "lZoneID";
			this.lZoneID.Size = new System.Drawing.Size(49, 13);
			this.lZoneID.TabIndex = 51;
			this.lZoneID.Text = "Zone ID:";
			this.lZoneID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lAccessMasterKey
			// 
			this.lAccessMasterKey.AutoSize = true;
			this.lAccessMasterKey.Location = new System.Drawing.Point(7, 224);
			this.lAccessMasterKey.Name = "lAccessMasterKey";
			this.lAccessMasterKey.Size = new System.Drawing.Size(101, 13);
			this.lAccessMasterKey.TabIndex = 52;
			this.lAccessMasterKey.Text = "Access Master Key:";
			this.lAccessMasterKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbContactlessID
			// 
			this.cbContactlessID.FormattingEnabled = true;
			this.cbContactlessID.Items.AddRange(new object[] {
            "00 00 00 01"});
			this.cbContactlessID.Location = new System.Drawing.Point(114, 167);
			this.cbContactlessID.Name = "cbContactlessID";
			this.cbContactlessID.Size = new System.Drawing.Size(153, 21);
			this.cbContactlessID.TabIndex = 56;
			// 
			// cbZoneID
			// 
			this.cbZoneID.FormattingEnabled = true;
			this.cbZoneID.Items.AddRange(new object[] {
            "0F 0F 0F 0F 0F 0F"});
			this.cbZoneID.Location = new System.Drawing.Point(114, 194);
			this.cbZoneID.Name = "cbZoneID";
			this.cbZoneID.Size = new System.Drawing.Size(153, 21);
			this.cbZoneID.TabIndex = 57;
			// 
			// cbAccessMasterKey
			// 
			this.cbAccessMasterKey.FormattingEnabled = true;
			this.cbAccessMasterKey.Items.AddRange(new object[] {
            "11 22 33 44 55 66 77 88 99 00 AA BB CC DD EE FF"});
			this.cbAccessMasterKey.Location = new System.Drawing.Point(114, 221);
			this.cbAccessMasterKey.Name = "cbAccessMasterKey";
			this.cbAccessMasterKey.Size = new System.Drawing.Size(278, 21);
			this.cbAccessMasterKey.TabIndex = 58;
			// 
			// btDemoValues
			// 
			this.btDemoValues.Location = new System.Drawing.Point(358, 306);
			this.btDemoValues.Name = "btDemoValues";
			this.btDemoValues.Size = new System.Drawing.Size(103, 38);
			this.btDemoValues.TabIndex = 59;
			this.btDemoValues.Text = "Demo Values";
			this.btDemoValues.UseVisualStyleBackColor = true;
			this.btDemoValues.Click += new System.EventHandler(this.btDemoValues_Click);
			// 
			// hServiceID
			// 
			this.hServiceID.AutoSize = true;
			this.hServiceID.Location = new System.Drawing.Point(273, 170);
			this.hServiceID.Name = "hServiceID";
			this.hServiceID.Size = new System.Drawing.Size(67, 13);
			this.hServiceID.TabIndex = 62;
			this.hServiceID.Text = "(4 hex bytes)";
			this.hServiceID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// hAccessID
			// 
			this.hAccessID.AutoSize = true;
			this.hAccessID.Location = new System.Drawing.Point(273, 197);
			this.hAccessID.Name = "hAccessID";
			this.hAccessID.Size = new System.Drawing.Size(67, 13);
			this.hAccessID.TabIndex = 63;
			this.hAccessID.Text = "(6 hex bytes)";
			this.hAccessID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// hAccessMasterKey
			// 
			this.hAccessMasterKey.AutoSize = true;
			this.hAccessMasterKey.Location = new System.Drawing.Point(398, 224);
			this.hAccessMasterKey.Name = "hAccessMasterKey";
			this.hAccessMasterKey.Size = new System.Drawing.Size(73, 13);
			this.hAccessMasterKey.TabIndex = 64;
			this.hAccessMasterKey.Text = "(16 hex bytes)";
			this.hAccessMasterKey.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// SheetDataSourceOrangePackIDHCEA
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.hAccessMasterKey);
			this.Controls.Add(this.hAccessID);
			this.Controls.Add(this.hServiceID);
			this.Controls.Add(this.btDemoValues);
			this.Controls.Add(this.cbAccessMasterKey);
			this.Controls.Add(this.cbZoneID);
			this.Controls.Add(this.cbContactlessID);
			this.Controls.Add(this.lAccessMasterKey);
			this.Controls.Add(this.lZoneID);
			this.Controls.Add(this.lContactlessID);
			this.Controls.Add(this.lBitCount);
			this.Controls.Add(this.cbBitCount);
			this.Name = "SheetDataSourceOrangePackIDHCE";
			this.Size = new System.Drawing.Size(480, 360);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ComboBox cbBitCount;
		private System.Windows.Forms.Label lBitCount;
		private System.Windows.Forms.Label lContactlessID;
		private System.Windows.Forms.Label lZoneID;
		private System.Windows.Forms.Label lAccessMasterKey;
		private System.Windows.Forms.ComboBox cbContactlessID;
		private System.Windows.Forms.ComboBox cbZoneID;
		private System.Windows.Forms.ComboBox cbAccessMasterKey;
        private System.Windows.Forms.Button btDemoValues;
		private System.Windows.Forms.Label hServiceID;
		private System.Windows.Forms.Label hAccessID;
		private System.Windows.Forms.Label hAccessMasterKey;
    }
}
