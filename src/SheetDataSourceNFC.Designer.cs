namespace Dallatix.AppBlaster
{
    partial class SheetDataSourceNFC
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
            this.rbUID = new System.Windows.Forms.RadioButton();
            this.rbMessage = new System.Windows.Forms.RadioButton();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lSeparator = new System.Windows.Forms.Label();
            this.lNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbBitCount
            // 
            this.cbBitCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBitCount.FormattingEnabled = true;
            this.cbBitCount.Location = new System.Drawing.Point(204, 146);
            this.cbBitCount.Name = "cbBitCount";
            this.cbBitCount.Size = new System.Drawing.Size(106, 21);
            this.cbBitCount.TabIndex = 7;
            this.cbBitCount.SelectedIndexChanged += new System.EventHandler(this.cbBitCount_SelectedIndexChanged);
            // 
            // rbUID
            // 
            this.rbUID.AutoSize = true;
            this.rbUID.Location = new System.Drawing.Point(51, 147);
            this.rbUID.Name = "rbUID";
            this.rbUID.Size = new System.Drawing.Size(44, 17);
            this.rbUID.TabIndex = 9;
            this.rbUID.Text = "UID";
            this.rbUID.UseVisualStyleBackColor = true;
            this.rbUID.CheckedChanged += new System.EventHandler(this.rbUID_CheckedChanged);
            // 
            // rbMessage
            // 
            this.rbMessage.AutoSize = true;
            this.rbMessage.Checked = true;
            this.rbMessage.Location = new System.Drawing.Point(51, 198);
            this.rbMessage.Name = "rbMessage";
            this.rbMessage.Size = new System.Drawing.Size(92, 17);
            this.rbMessage.TabIndex = 10;
            this.rbMessage.TabStop = true;
            this.rbMessage.Text = "NFC Message";
            this.rbMessage.UseVisualStyleBackColor = true;
            this.rbMessage.CheckedChanged += new System.EventHandler(this.rbData_CheckedChanged);
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(204, 197);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(226, 21);
            this.cbType.TabIndex = 19;
            // 
            // lType
            // 
            this.lType.AutoSize = true;
            this.lType.Location = new System.Drawing.Point(164, 200);
            this.lType.Name = "lType";
            this.lType.Size = new System.Drawing.Size(34, 13);
            this.lType.TabIndex = 20;
            this.lType.Text = "Type:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Receive data from NFC device:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lSeparator
            // 
            this.lSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lSeparator.Location = new System.Drawing.Point(77, 181);
            this.lSeparator.Name = "lSeparator";
            this.lSeparator.Size = new System.Drawing.Size(336, 2);
            this.lSeparator.TabIndex = 41;
            // 
            // lNote
            // 
            this.lNote.AutoSize = true;
            this.lNote.Location = new System.Drawing.Point(164, 255);
            this.lNote.Name = "lNote";
            this.lNote.Size = new System.Drawing.Size(278, 13);
            this.lNote.TabIndex = 42;
            this.lNote.Text = "Leave field \'Type\' empty in order to receive any Message.";
            // 
            // SheetDataSourceNFC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lNote);
            this.Controls.Add(this.lSeparator);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.rbMessage);
            this.Controls.Add(this.rbUID);
            this.Controls.Add(this.cbBitCount);
            this.Name = "SheetDataSourceNFC";
            this.Size = new System.Drawing.Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cbBitCount;
        private System.Windows.Forms.RadioButton rbUID;
        private System.Windows.Forms.RadioButton rbMessage;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lSeparator;
        private System.Windows.Forms.Label lNote;
    }
}
