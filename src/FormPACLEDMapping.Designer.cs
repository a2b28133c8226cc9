namespace Dallatix.AppBlaster {
    partial class FormPACLEDMapping
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPACLEDMapping));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.cbColor = new System.Windows.Forms.ComboBox();
            this.lColor = new System.Windows.Forms.Label();
            this.ckD1 = new System.Windows.Forms.CheckBox();
            this.ckD2 = new System.Windows.Forms.CheckBox();
            this.ckD3 = new System.Windows.Forms.CheckBox();
            this.ckD4 = new System.Windows.Forms.CheckBox();
            this.ckD5 = new System.Windows.Forms.CheckBox();
            this.lPhysicalLEDs = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(12, 233);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(110, 40);
            this.btSave.TabIndex = 33;
            this.btSave.Text = "Save";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(138, 233);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 40);
            this.btCancel.TabIndex = 34;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // cbColor
            // 
            this.cbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColor.FormattingEnabled = true;
            this.cbColor.Location = new System.Drawing.Point(73, 37);
            this.cbColor.Name = "cbColor";
            this.cbColor.Size = new System.Drawing.Size(114, 21);
            this.cbColor.TabIndex = 35;
            // 
            // lColor
            // 
            this.lColor.AutoSize = true;
            this.lColor.Location = new System.Drawing.Point(70, 21);
            this.lColor.Name = "lColor";
            this.lColor.Size = new System.Drawing.Size(34, 13);
            this.lColor.TabIndex = 36;
            this.lColor.Text = "Color:";
            // 
            // ckD1
            // 
            this.ckD1.AutoSize = true;
            this.ckD1.Location = new System.Drawing.Point(105, 98);
            this.ckD1.Name = "ckD1";
            this.ckD1.Size = new System.Drawing.Size(40, 17);
            this.ckD1.TabIndex = 37;
            this.ckD1.Text = "D1";
            this.ckD1.UseVisualStyleBackColor = true;
            // 
            // ckD2
            // 
            this.ckD2.AutoSize = true;
            this.ckD2.Location = new System.Drawing.Point(105, 121);
            this.ckD2.Name = "ckD2";
            this.ckD2.Size = new System.Drawing.Size(40, 17);
            this.ckD2.TabIndex = 38;
            this.ckD2.Text = "D2";
            this.ckD2.UseVisualStyleBackColor = true;
            // 
            // ckD3
            // 
            this.ckD3.AutoSize = true;
            this.ckD3.Location = new System.Drawing.Point(105, 144);
            this.ckD3.Name = "ckD3";
            this.ckD3.Size = new System.Drawing.Size(40, 17);
            this.ckD3.TabIndex = 39;
            this.ckD3.Text = "D3";
            this.ckD3.UseVisualStyleBackColor = true;
            // 
            // ckD4
            // 
            this.ckD4.AutoSize = true;
            this.ckD4.Location = new System.Drawing.Point(105, 167);
            this.ckD4.Name = "ckD4";
            this.ckD4.Size = new System.Drawing.Size(40, 17);
            this.ckD4.TabIndex = 40;
            this.ckD4.Text = "D4";
            this.ckD4.UseVisualStyleBackColor = true;
            // 
            // ckD5
            // 
            this.ckD5.AutoSize = true;
            this.ckD5.Location = new System.Drawing.Point(105, 190);
            this.ckD5.Name = "ckD5";
            this.ckD5.Size = new System.Drawing.Size(40, 17);
            this.ckD5.TabIndex = 41;
            this.ckD5.Text = "D5";
            this.ckD5.UseVisualStyleBackColor = true;
            // 
            // lPhysicalLEDs
            // 
            this.lPhysicalLEDs.AutoSize = true;
            this.lPhysicalLEDs.Location = new System.Drawing.Point(70, 80);
            this.lPhysicalLEDs.Name = "lPhysicalLEDs";
            this.lPhysicalLEDs.Size = new System.Drawing.Size(78, 13);
            this.lPhysicalLEDs.TabIndex = 42;
            this.lPhysicalLEDs.Text = "Physical LEDs:";
            // 
            // FormPACLEDMapping
            // 
            this.AcceptButton = this.btSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(262, 287);
            this.Controls.Add(this.lPhysicalLEDs);
            this.Controls.Add(this.ckD5);
            this.Controls.Add(this.ckD4);
            this.Controls.Add(this.ckD3);
            this.Controls.Add(this.ckD2);
            this.Controls.Add(this.ckD1);
            this.Controls.Add(this.lColor);
            this.Controls.Add(this.cbColor);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormOSDPLEDMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LED Mapping";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.ComboBox cbColor;
        private System.Windows.Forms.Label lColor;
        private System.Windows.Forms.CheckBox ckD1;
        private System.Windows.Forms.CheckBox ckD2;
        private System.Windows.Forms.CheckBox ckD3;
        private System.Windows.Forms.CheckBox ckD4;
        private System.Windows.Forms.CheckBox ckD5;
        private System.Windows.Forms.Label lPhysicalLEDs;
    }
}
