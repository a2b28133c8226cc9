/*
 * Shows a dialog for choosing a connection port and two command-execution options, prefilled from
 * the constructor's arguments. The constructor builds the port list: an automatic USB entry first,
 * then each serial port the system reports, then, if PortName matches none of them, an extra entry
 * for it. The combo box is owner-drawn, so cbPort_DrawItem paints each entry's FriendlyName rather
 * than its port name. OK and Cancel close the dialog through their DialogResult, and the public
 * controls hold the chosen values for the caller to read afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class FormSettings : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbSetupCommands;
        private System.Windows.Forms.GroupBox gbSetupPort;
        private System.Windows.Forms.Label lPort;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        public System.Windows.Forms.CheckBox ckShowCommandLine;
        public System.Windows.Forms.CheckBox ckDeleteTemp;
        public System.Windows.Forms.ComboBox cbPort;

        public FormSettings(string PortName, bool ShowCommandLine, bool DeleteTempFiles)
        {
            InitializeComponent();

            // ports (if PortName is not in list, add it with hint, that device was not found)
            cbPort.Items.Add(new PortInfo("USB", "Detect automatically (USB)"));
            foreach(string sPort in System.IO.Ports.SerialPort.GetPortNames())
            {
                cbPort.Items.Add(new PortInfo(sPort, null));
            }
            int iIndex = -1, i;
            for (i=0; i<cbPort.Items.Count; i++)
            {
                // Matching uses each item's ToString(), so PortName must equal that text exactly,
                // e.g. "COM3" or "USB".
                if(cbPort.Items[i].ToString()==PortName)
                {
                    iIndex = i;
                    break;
                }
            }
            if(iIndex<0)
            {
                // Appending the missing port keeps a saved but now absent port selectable instead
                // of silently switching to another one.
                cbPort.Items.Add(new PortInfo(PortName, "Removed Port (" + PortName + ")"));
                iIndex = cbPort.Items.Count - 1;
            }
            cbPort.SelectedIndex = iIndex;
            // Command Execution
            ckShowCommandLine.Checked = ShowCommandLine;
            ckDeleteTemp.Checked = DeleteTempFiles;
            ActiveControl = btOK;
        }

        private void cbPort_DrawItem(object sender, DrawItemEventArgs e)
        {
            // draw FriendlyName instead of Port
            e.DrawBackground();
            // Index is -1 when the box paints with nothing selected, so only the background and
            // focus frame are drawn then.
            if ((e.Index >= 0) && (e.Index < cbPort.Items.Count))
            {
                PortInfo pi = (PortInfo)cbPort.Items[e.Index];
                e.Graphics.DrawString(pi.FriendlyName, e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
            }
            e.DrawFocusRectangle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.gbSetupCommands = new System.Windows.Forms.GroupBox();
            this.ckShowCommandLine = new System.Windows.Forms.CheckBox();
            this.ckDeleteTemp = new System.Windows.Forms.CheckBox();
            this.gbSetupPort = new System.Windows.Forms.GroupBox();
            this.lPort = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbSetupCommands.SuspendLayout();
            this.gbSetupPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSetupCommands
            // 
            this.gbSetupCommands.Controls.Add(this.ckShowCommandLine);
            this.gbSetupCommands.Controls.Add(this.ckDeleteTemp);
            this.gbSetupCommands.Location = new System.Drawing.Point(12, 12);
            this.gbSetupCommands.Name = "gbSetupCommands";
            this.gbSetupCommands.Size = new System.Drawing.Size(302, 83);
            this.gbSetupCommands.TabIndex = 3;
            this.gbSetupCommands.TabStop = false;
            this.gbSetupCommands.Text = "Command Execution";
            // 
            // ckShowCommandLine
            // 
            this.ckShowCommandLine.AutoSize = true;
            this.ckShowCommandLine.Location = new System.Drawing.Point(85, 27);
            this.ckShowCommandLine.Name = "ckShowCommandLine";
            this.ckShowCommandLine.Size = new System.Drawing.Size(126, 17);
            this.ckShowCommandLine.TabIndex = 91;
            this.ckShowCommandLine.Text = "Show Command Line";
            this.ckShowCommandLine.UseVisualStyleBackColor = true;
            // 
            // ckDeleteTemp
            // 
            this.ckDeleteTemp.AutoSize = true;
            this.ckDeleteTemp.Location = new System.Drawing.Point(85, 50);
            this.ckDeleteTemp.Name = "ckDeleteTemp";
            this.ckDeleteTemp.Size = new System.Drawing.Size(134, 17);
            this.ckDeleteTemp.TabIndex = 92;
            this.ckDeleteTemp.Text = "Delete Temporary Files";
            this.ckDeleteTemp.UseVisualStyleBackColor = true;
            // 
            // gbSetupPort
            // 
            this.gbSetupPort.Controls.Add(this.lPort);
            this.gbSetupPort.Controls.Add(this.cbPort);
            this.gbSetupPort.Location = new System.Drawing.Point(12, 101);
            this.gbSetupPort.Name = "gbSetupPort";
            this.gbSetupPort.Size = new System.Drawing.Size(302, 83);
            this.gbSetupPort.TabIndex = 2;
            this.gbSetupPort.TabStop = false;
            this.gbSetupPort.Text = "Connection";
            // 
            // lPort
            // 
            this.lPort.AutoSize = true;
            this.lPort.Location = new System.Drawing.Point(18, 36);
            this.lPort.Name = "lPort";
            this.lPort.Size = new System.Drawing.Size(29, 13);
            this.lPort.TabIndex = 24;
            this.lPort.Text = "Port:";
            // 
            // cbPort
            // 
            this.cbPort.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort.FormattingEnabled = true;
            this.cbPort.Location = new System.Drawing.Point(53, 33);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(225, 21);
            this.cbPort.TabIndex = 93;
            this.cbPort.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbPort_DrawItem);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(25, 202);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(103, 38);
            this.btOK.TabIndex = 20;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(195, 202);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(103, 38);
            this.btCancel.TabIndex = 19;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormSettings
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(326, 253);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.gbSetupCommands);
            this.Controls.Add(this.gbSetupPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.gbSetupCommands.ResumeLayout(false);
            this.gbSetupCommands.PerformLayout();
            this.gbSetupPort.ResumeLayout(false);
            this.gbSetupPort.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
