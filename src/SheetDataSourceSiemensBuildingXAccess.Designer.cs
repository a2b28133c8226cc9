namespace Dallatix.AppBlaster
{
    partial class SheetDataSourceSiemensBuildingXAccess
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
            this.btTestValues = new System.Windows.Forms.Button();
            this.hAID = new System.Windows.Forms.Label();
            this.tbAID = new System.Windows.Forms.TextBox();
            this.lAID = new System.Windows.Forms.Label();
            this.tbKey2 = new System.Windows.Forms.TextBox();
            this.lKey1 = new System.Windows.Forms.Label();
            this.lKey2 = new System.Windows.Forms.Label();
            this.hKey2 = new System.Windows.Forms.Label();
            this.tbKey1 = new System.Windows.Forms.TextBox();
            this.hKey1 = new System.Windows.Forms.Label();
            this.nudByteCount = new System.Windows.Forms.NumericUpDown();
            this.lByteCount = new System.Windows.Forms.Label();
            this.tbVASUPA = new System.Windows.Forms.TextBox();
            this.lVASUPA = new System.Windows.Forms.Label();
            this.hVASUPA = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudByteCount)).BeginInit();
            this.SuspendLayout();
            // 
            // btTestValues
            // 
            this.btTestValues.Location = new System.Drawing.Point(358, 306);
            this.btTestValues.Name = "btTestValues";
            this.btTestValues.Size = new System.Drawing.Size(103, 38);
            this.btTestValues.TabIndex = 60;
            this.btTestValues.Text = "Use Test Values";
            this.btTestValues.UseVisualStyleBackColor = true;
            this.btTestValues.Click += new System.EventHandler(this.btTestValues_Click);
            // 
            // hAID
            // 
            this.hAID.AutoSize = true;
            this.hAID.Location = new System.Drawing.Point(207, 127);
            this.hAID.Name = "hAID";
            this.hAID.Size = new System.Drawing.Size(67, 13);
            this.hAID.TabIndex = 82;
            this.hAID.Text = "(3 hex bytes)";
            this.hAID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbAID
            // 
            this.tbAID.Location = new System.Drawing.Point(95, 124);
            this.tbAID.Name = "tbAID";
            this.tbAID.Size = new System.Drawing.Size(106, 20);
            this.tbAID.TabIndex = 81;
            // 
            // lAID
            // 
            this.lAID.AutoSize = true;
            this.lAID.Location = new System.Drawing.Point(61, 127);
            this.lAID.Name = "lAID";
            this.lAID.Size = new System.Drawing.Size(28, 13);
            this.lAID.TabIndex = 80;
            this.lAID.Text = "AID:";
            this.lAID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbKey2
            // 
            this.tbKey2.Location = new System.Drawing.Point(95, 186);
            this.tbKey2.Name = "tbKey2";
            this.tbKey2.Size = new System.Drawing.Size(263, 20);
            this.tbKey2.TabIndex = 79;
            // 
            // lKey1
            // 
            this.lKey1.AutoSize = true;
            this.lKey1.Location = new System.Drawing.Point(52, 158);
            this.lKey1.Name = "lKey1";
            this.lKey1.Size = new System.Drawing.Size(37, 13);
            this.lKey1.TabIndex = 74;
            this.lKey1.Text = "Key 1:";
            this.lKey1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lKey2
            // 
            this.lKey2.AutoSize = true;
            this.lKey2.Location = new System.Drawing.Point(52, 189);
            this.lKey2.Name = "lKey2";
            this.lKey2.Size = new System.Drawing.Size(37, 13);
            this.lKey2.TabIndex = 75;
            this.lKey2.Text = "Key 2:";
            this.lKey2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hKey2
            // 
            this.hKey2.AutoSize = true;
            this.hKey2.Location = new System.Drawing.Point(364, 189);
            this.hKey2.Name = "hKey2";
            this.hKey2.Size = new System.Drawing.Size(73, 13);
            this.hKey2.TabIndex = 76;
            this.hKey2.Text = "(16 hex bytes)";
            this.hKey2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbKey1
            // 
            this.tbKey1.Location = new System.Drawing.Point(95, 155);
            this.tbKey1.Name = "tbKey1";
            this.tbKey1.Size = new System.Drawing.Size(263, 20);
            this.tbKey1.TabIndex = 83;
            // 
            // hKey1
            // 
            this.hKey1.AutoSize = true;
            this.hKey1.Location = new System.Drawing.Point(364, 158);
            this.hKey1.Name = "hKey1";
            this.hKey1.Size = new System.Drawing.Size(73, 13);
            this.hKey1.TabIndex = 84;
            this.hKey1.Text = "(16 hex bytes)";
            this.hKey1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudByteCount
            // 
            this.nudByteCount.Location = new System.Drawing.Point(95, 218);
            this.nudByteCount.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudByteCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudByteCount.Name = "nudByteCount";
            this.nudByteCount.Size = new System.Drawing.Size(76, 20);
            this.nudByteCount.TabIndex = 86;
            this.nudByteCount.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudByteCount.ValueChanged += new System.EventHandler(this.nudByteCount_ValueChanged);
            // 
            // lByteCount
            // 
            this.lByteCount.AutoSize = true;
            this.lByteCount.Location = new System.Drawing.Point(27, 220);
            this.lByteCount.Name = "lByteCount";
            this.lByteCount.Size = new System.Drawing.Size(62, 13);
            this.lByteCount.TabIndex = 85;
            this.lByteCount.Text = "Byte Count:";
            // 
            // tbVASUPA
            // 
            this.tbVASUPA.Location = new System.Drawing.Point(95, 93);
            this.tbVASUPA.Name = "tbVASUPA";
            this.tbVASUPA.Size = new System.Drawing.Size(263, 20);
            this.tbVASUPA.TabIndex = 87;
            // 
            // lVASUPA
            // 
            this.lVASUPA.AutoSize = true;
            this.lVASUPA.Location = new System.Drawing.Point(33, 96);
            this.lVASUPA.Name = "lVASUPA";
            this.lVASUPA.Size = new System.Drawing.Size(56, 13);
            this.lVASUPA.TabIndex = 88;
            this.lVASUPA.Text = "VASUP-A:";
            this.lVASUPA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hVASUPA
            // 
            this.hVASUPA.AutoSize = true;
            this.hVASUPA.Location = new System.Drawing.Point(364, 96);
            this.hVASUPA.Name = "hVASUPA";
            this.hVASUPA.Size = new System.Drawing.Size(85, 13);
            this.hVASUPA.TabIndex = 89;
            this.hVASUPA.Text = "(4..20 hex bytes)";
            this.hVASUPA.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SheetDataSourceSiemensBuildingXAccess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hVASUPA);
            this.Controls.Add(this.lVASUPA);
            this.Controls.Add(this.tbVASUPA);
            this.Controls.Add(this.nudByteCount);
            this.Controls.Add(this.lByteCount);
            this.Controls.Add(this.hKey1);
            this.Controls.Add(this.tbKey1);
            this.Controls.Add(this.hAID);
            this.Controls.Add(this.tbAID);
            this.Controls.Add(this.lAID);
            this.Controls.Add(this.tbKey2);
            this.Controls.Add(this.lKey1);
            this.Controls.Add(this.lKey2);
            this.Controls.Add(this.hKey2);
            this.Controls.Add(this.btTestValues);
            this.Name = "SheetDataSourceSiemensBuildingXAccess";
            this.Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(this.nudByteCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btTestValues;
        private System.Windows.Forms.Label hAID;
        private System.Windows.Forms.TextBox tbAID;
        private System.Windows.Forms.Label lAID;
        private System.Windows.Forms.TextBox tbKey2;
        private System.Windows.Forms.Label lKey1;
        private System.Windows.Forms.Label lKey2;
        private System.Windows.Forms.Label hKey2;
        private System.Windows.Forms.TextBox tbKey1;
        private System.Windows.Forms.Label hKey1;
        private System.Windows.Forms.NumericUpDown nudByteCount;
        private System.Windows.Forms.Label lByteCount;
        private System.Windows.Forms.TextBox tbVASUPA;
        private System.Windows.Forms.Label lVASUPA;
        private System.Windows.Forms.Label hVASUPA;
    }
}
