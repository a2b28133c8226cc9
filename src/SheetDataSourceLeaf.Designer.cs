namespace Dallatix.AppBlaster
{
    partial class SheetDataSourceLeaf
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lTagByteCount = new System.Windows.Forms.Label();
            this.lTagOffset = new System.Windows.Forms.Label();
            this.nudTagByteCount = new System.Windows.Forms.NumericUpDown();
            this.nudTagOffset = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.lTagAID = new System.Windows.Forms.Label();
            this.tbTagAID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lTagFileNo = new System.Windows.Forms.Label();
            this.tbTagFileNo = new System.Windows.Forms.TextBox();
            this.nudSAMKeyIndex = new System.Windows.Forms.NumericUpDown();
            this.nudSAMKeyVersion = new System.Windows.Forms.NumericUpDown();
            this.nudTagKeyIndex = new System.Windows.Forms.NumericUpDown();
            this.gbTag = new System.Windows.Forms.GroupBox();
            this.lTagKeyIndex = new System.Windows.Forms.Label();
            this.gbSAM = new System.Windows.Forms.GroupBox();
            this.lSAMKeyVersion = new System.Windows.Forms.Label();
            this.lSAMKeyIndex = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudTagByteCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTagOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSAMKeyIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSAMKeyVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTagKeyIndex)).BeginInit();
            this.gbTag.SuspendLayout();
            this.gbSAM.SuspendLayout();
            this.SuspendLayout();
            // 
            // lTagByteCount
            // 
            this.lTagByteCount.AutoSize = true;
            this.lTagByteCount.Location = new System.Drawing.Point(75, 140);
            this.lTagByteCount.Name = "lTagByteCount";
            this.lTagByteCount.Size = new System.Drawing.Size(62, 13);
            this.lTagByteCount.TabIndex = 30;
            this.lTagByteCount.Text = "Byte Count:";
            // 
            // lTagOffset
            // 
            this.lTagOffset.AutoSize = true;
            this.lTagOffset.Location = new System.Drawing.Point(99, 114);
            this.lTagOffset.Name = "lTagOffset";
            this.lTagOffset.Size = new System.Drawing.Size(38, 13);
            this.lTagOffset.TabIndex = 29;
            this.lTagOffset.Text = "Offset:";
            // 
            // nudTagByteCount
            // 
            this.nudTagByteCount.Location = new System.Drawing.Point(143, 138);
            this.nudTagByteCount.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudTagByteCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTagByteCount.Name = "nudTagByteCount";
            this.nudTagByteCount.Size = new System.Drawing.Size(76, 20);
            this.nudTagByteCount.TabIndex = 33;
            this.nudTagByteCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudTagOffset
            // 
            this.nudTagOffset.Location = new System.Drawing.Point(143, 112);
            this.nudTagOffset.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.nudTagOffset.Name = "nudTagOffset";
            this.nudTagOffset.Size = new System.Drawing.Size(76, 20);
            this.nudTagOffset.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(225, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "(Hex)";
            // 
            // lTagAID
            // 
            this.lTagAID.AutoSize = true;
            this.lTagAID.Location = new System.Drawing.Point(109, 37);
            this.lTagAID.Name = "lTagAID";
            this.lTagAID.Size = new System.Drawing.Size(28, 13);
            this.lTagAID.TabIndex = 45;
            this.lTagAID.Text = "AID:";
            // 
            // tbTagAID
            // 
            this.tbTagAID.Location = new System.Drawing.Point(143, 34);
            this.tbTagAID.Name = "tbTagAID";
            this.tbTagAID.Size = new System.Drawing.Size(76, 20);
            this.tbTagAID.TabIndex = 44;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(225, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "(Hex)";
            // 
            // lTagFileNo
            // 
            this.lTagFileNo.AutoSize = true;
            this.lTagFileNo.Location = new System.Drawing.Point(94, 89);
            this.lTagFileNo.Name = "lTagFileNo";
            this.lTagFileNo.Size = new System.Drawing.Size(43, 13);
            this.lTagFileNo.TabIndex = 48;
            this.lTagFileNo.Text = "File No:";
            // 
            // tbTagFileNo
            // 
            this.tbTagFileNo.Location = new System.Drawing.Point(143, 86);
            this.tbTagFileNo.Name = "tbTagFileNo";
            this.tbTagFileNo.Size = new System.Drawing.Size(76, 20);
            this.tbTagFileNo.TabIndex = 47;
            // 
            // nudSAMKeyIndex
            // 
            this.nudSAMKeyIndex.Location = new System.Drawing.Point(143, 46);
            this.nudSAMKeyIndex.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.nudSAMKeyIndex.Name = "nudSAMKeyIndex";
            this.nudSAMKeyIndex.Size = new System.Drawing.Size(76, 20);
            this.nudSAMKeyIndex.TabIndex = 50;
            // 
            // nudSAMKeyVersion
            // 
            this.nudSAMKeyVersion.Location = new System.Drawing.Point(143, 72);
            this.nudSAMKeyVersion.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.nudSAMKeyVersion.Name = "nudSAMKeyVersion";
            this.nudSAMKeyVersion.Size = new System.Drawing.Size(76, 20);
            this.nudSAMKeyVersion.TabIndex = 51;
            // 
            // nudTagKeyIndex
            // 
            this.nudTagKeyIndex.Location = new System.Drawing.Point(143, 60);
            this.nudTagKeyIndex.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.nudTagKeyIndex.Name = "nudTagKeyIndex";
            this.nudTagKeyIndex.Size = new System.Drawing.Size(76, 20);
            this.nudTagKeyIndex.TabIndex = 52;
            // 
            // gbTag
            // 
            this.gbTag.Controls.Add(this.lTagKeyIndex);
            this.gbTag.Controls.Add(this.nudTagKeyIndex);
            this.gbTag.Controls.Add(this.lTagOffset);
            this.gbTag.Controls.Add(this.lTagByteCount);
            this.gbTag.Controls.Add(this.nudTagOffset);
            this.gbTag.Controls.Add(this.label1);
            this.gbTag.Controls.Add(this.nudTagByteCount);
            this.gbTag.Controls.Add(this.lTagFileNo);
            this.gbTag.Controls.Add(this.tbTagAID);
            this.gbTag.Controls.Add(this.tbTagFileNo);
            this.gbTag.Controls.Add(this.lTagAID);
            this.gbTag.Controls.Add(this.label2);
            this.gbTag.Location = new System.Drawing.Point(88, 157);
            this.gbTag.Name = "gbTag";
            this.gbTag.Size = new System.Drawing.Size(306, 187);
            this.gbTag.TabIndex = 53;
            this.gbTag.TabStop = false;
            this.gbTag.Text = "Transponder";
            // 
            // lTagKeyIndex
            // 
            this.lTagKeyIndex.AutoSize = true;
            this.lTagKeyIndex.Location = new System.Drawing.Point(80, 62);
            this.lTagKeyIndex.Name = "lTagKeyIndex";
            this.lTagKeyIndex.Size = new System.Drawing.Size(57, 13);
            this.lTagKeyIndex.TabIndex = 57;
            this.lTagKeyIndex.Text = "Key Index:";
            // 
            // gbSAM
            // 
            this.gbSAM.Controls.Add(this.nudSAMKeyVersion);
            this.gbSAM.Controls.Add(this.lSAMKeyVersion);
            this.gbSAM.Controls.Add(this.nudSAMKeyIndex);
            this.gbSAM.Controls.Add(this.lSAMKeyIndex);
            this.gbSAM.Location = new System.Drawing.Point(88, 18);
            this.gbSAM.Name = "gbSAM";
            this.gbSAM.Size = new System.Drawing.Size(306, 133);
            this.gbSAM.TabIndex = 54;
            this.gbSAM.TabStop = false;
            this.gbSAM.Text = "SAM Card";
            // 
            // lSAMKeyVersion
            // 
            this.lSAMKeyVersion.AutoSize = true;
            this.lSAMKeyVersion.Location = new System.Drawing.Point(71, 74);
            this.lSAMKeyVersion.Name = "lSAMKeyVersion";
            this.lSAMKeyVersion.Size = new System.Drawing.Size(66, 13);
            this.lSAMKeyVersion.TabIndex = 56;
            this.lSAMKeyVersion.Text = "Key Version:";
            // 
            // lSAMKeyIndex
            // 
            this.lSAMKeyIndex.AutoSize = true;
            this.lSAMKeyIndex.Location = new System.Drawing.Point(80, 48);
            this.lSAMKeyIndex.Name = "lSAMKeyIndex";
            this.lSAMKeyIndex.Size = new System.Drawing.Size(57, 13);
            this.lSAMKeyIndex.TabIndex = 55;
            this.lSAMKeyIndex.Text = "Key Index:";
            // 
            // SheetDataSourceLeaf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSAM);
            this.Controls.Add(this.gbTag);
            this.Name = "SheetDataSourceLeaf";
            this.Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(this.nudTagByteCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTagOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSAMKeyIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSAMKeyVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTagKeyIndex)).EndInit();
            this.gbTag.ResumeLayout(false);
            this.gbTag.PerformLayout();
            this.gbSAM.ResumeLayout(false);
            this.gbSAM.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lTagByteCount;
        private System.Windows.Forms.Label lTagOffset;
        private System.Windows.Forms.NumericUpDown nudTagByteCount;
        private System.Windows.Forms.NumericUpDown nudTagOffset;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lTagAID;
        private System.Windows.Forms.TextBox tbTagAID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lTagFileNo;
        private System.Windows.Forms.TextBox tbTagFileNo;
        private System.Windows.Forms.NumericUpDown nudSAMKeyIndex;
        private System.Windows.Forms.NumericUpDown nudSAMKeyVersion;
        private System.Windows.Forms.NumericUpDown nudTagKeyIndex;
        private System.Windows.Forms.GroupBox gbTag;
        private System.Windows.Forms.GroupBox gbSAM;
        private System.Windows.Forms.Label lSAMKeyIndex;
        private System.Windows.Forms.Label lSAMKeyVersion;
        private System.Windows.Forms.Label lTagKeyIndex;
    }
}
