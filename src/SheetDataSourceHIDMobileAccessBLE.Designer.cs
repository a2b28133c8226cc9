namespace Dallatix.AppBlaster
{
    partial class SheetDataSourceHIDMobileAccessBLE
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
            this.cbPACLength = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbPACLength
            // 
            this.cbPACLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPACLength.FormattingEnabled = true;
            this.cbPACLength.Location = new System.Drawing.Point(258, 157);
            this.cbPACLength.Name = "cbPACLength";
            this.cbPACLength.Size = new System.Drawing.Size(106, 21);
            this.cbPACLength.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(93, 160);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(159, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Accept PAC with number of bits:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SheetDataSourceHIDMobileAccessBLE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPACLength);
            this.Name = "SheetDataSourceHIDMobileAccessBLE";
            this.Size = new System.Drawing.Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox cbPACLength;
        private System.Windows.Forms.Label label3;
    }
}
