namespace Dallatix.AppBlaster
{
    partial class SheetDataSourceAccessGrid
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
            this.lKey = new System.Windows.Forms.Label();
            this.tbKey = new System.Windows.Forms.TextBox();
            this.hKey = new System.Windows.Forms.Label();
            this.nudByteCount = new System.Windows.Forms.NumericUpDown();
            this.lByteCount = new System.Windows.Forms.Label();
            this.tbTCI = new System.Windows.Forms.TextBox();
            this.lTCI = new System.Windows.Forms.Label();
            this.hTCI = new System.Windows.Forms.Label();
            this.nudOffset = new System.Windows.Forms.NumericUpDown();
            this.lOffset = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudByteCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // lKey
            // 
            this.lKey.AutoSize = true;
            this.lKey.Location = new System.Drawing.Point(61, 155);
            this.lKey.Name = "lKey";
            this.lKey.Size = new System.Drawing.Size(28, 13);
            this.lKey.TabIndex = 74;
            this.lKey.Text = "Key:";
            this.lKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbKey
            // 
            this.tbKey.Location = new System.Drawing.Point(95, 152);
            this.tbKey.Name = "tbKey";
            this.tbKey.Size = new System.Drawing.Size(263, 20);
            this.tbKey.TabIndex = 83;
            // 
            // hKey
            // 
            this.hKey.AutoSize = true;
            this.hKey.Location = new System.Drawing.Point(364, 155);
            this.hKey.Name = "hKey";
            this.hKey.Size = new System.Drawing.Size(73, 13);
            this.hKey.TabIndex = 84;
            this.hKey.Text = "(16 hex bytes)";
            this.hKey.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudByteCount
            // 
            this.nudByteCount.Location = new System.Drawing.Point(95, 204);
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
            4,
            0,
            0,
            0});
            this.nudByteCount.ValueChanged += new System.EventHandler(this.nudByteCount_ValueChanged);
            // 
            // lByteCount
            // 
            this.lByteCount.AutoSize = true;
            this.lByteCount.Location = new System.Drawing.Point(27, 206);
            this.lByteCount.Name = "lByteCount";
            this.lByteCount.Size = new System.Drawing.Size(62, 13);
            this.lByteCount.TabIndex = 85;
            this.lByteCount.Text = "Byte Count:";
            // 
            // tbTCI
            // 
            this.tbTCI.Location = new System.Drawing.Point(95, 126);
            this.tbTCI.Name = "tbTCI";
            this.tbTCI.Size = new System.Drawing.Size(76, 20);
            this.tbTCI.TabIndex = 87;
            // 
            // lTCI
            // 
            this.lTCI.AutoSize = true;
            this.lTCI.Location = new System.Drawing.Point(62, 129);
            this.lTCI.Name = "lTCI";
            this.lTCI.Size = new System.Drawing.Size(27, 13);
            this.lTCI.TabIndex = 88;
            this.lTCI.Text = "TCI:";
            this.lTCI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hTCI
            // 
            this.hTCI.AutoSize = true;
            this.hTCI.Location = new System.Drawing.Point(177, 129);
            this.hTCI.Name = "hTCI";
            this.hTCI.Size = new System.Drawing.Size(67, 13);
            this.hTCI.TabIndex = 89;
            this.hTCI.Text = "(3 hex bytes)";
            this.hTCI.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudOffset
            // 
            this.nudOffset.Location = new System.Drawing.Point(95, 178);
            this.nudOffset.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.nudOffset.Name = "nudOffset";
            this.nudOffset.Size = new System.Drawing.Size(76, 20);
            this.nudOffset.TabIndex = 90;
            // 
            // lOffset
            // 
            this.lOffset.AutoSize = true;
            this.lOffset.Location = new System.Drawing.Point(51, 180);
            this.lOffset.Name = "lOffset";
            this.lOffset.Size = new System.Drawing.Size(38, 13);
            this.lOffset.TabIndex = 91;
            this.lOffset.Text = "Offset:";
            // 
            // SheetDataSourceAccessGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lOffset);
            this.Controls.Add(this.nudOffset);
            this.Controls.Add(this.hTCI);
            this.Controls.Add(this.lTCI);
            this.Controls.Add(this.tbTCI);
            this.Controls.Add(this.nudByteCount);
            this.Controls.Add(this.lByteCount);
            this.Controls.Add(this.hKey);
            this.Controls.Add(this.tbKey);
            this.Controls.Add(this.lKey);
            this.Name = "SheetDataSourceAccessGrid";
            this.Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(this.nudByteCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lKey;
        private System.Windows.Forms.TextBox tbKey;
        private System.Windows.Forms.Label hKey;
        private System.Windows.Forms.NumericUpDown nudByteCount;
        private System.Windows.Forms.Label lByteCount;
        private System.Windows.Forms.TextBox tbTCI;
        private System.Windows.Forms.Label lTCI;
        private System.Windows.Forms.Label hTCI;
        private System.Windows.Forms.NumericUpDown nudOffset;
        private System.Windows.Forms.Label lOffset;
    }
}
