/*
 * Modal busy dialog for a card thread: a 100 ms timer asks the host's StillBusy and closes the
 * dialog once it returns false. Cancel only calls StartCancel and disables itself, so the dialog
 * stays open until the thread has really ended.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster {
	/// <summary>
	/// Busy dialog shown while a card thread runs. It closes itself once the host reports that
	/// the thread has ended. Cancel only asks the host to stop; the dialog stays until the thread
	/// is done.
	/// </summary>
	public class FormCardAction : System.Windows.Forms.Form {
		/// <summary>
		/// Implemented by the window that owns the card thread.
		/// </summary>
		public interface IBusyHost {
			bool StillBusy();
			void StartCancel();
		}

		private IBusyHost Host;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lInfo;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Timer tBusy;

		public FormCardAction(IBusyHost Host) {
			this.Host=Host;
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components!=null)) components.Dispose();
			base.Dispose(disposing);
		}

		private void tBusy_Tick(object sender, System.EventArgs e) {
			if (!Host.StillBusy()) {
				tBusy.Enabled=false;
				Close();
			}
		}

		private void btCancel_Click(object sender, System.EventArgs e) {
			// Disabling the button makes StartCancel run at most once per dialog.
			btCancel.Enabled=false;
			lInfo.Text="Canceling...";
			Host.StartCancel();
		}

		private void InitializeComponent() {
			this.components=new System.ComponentModel.Container();
			this.lInfo=new System.Windows.Forms.Label();
			this.btCancel=new System.Windows.Forms.Button();
			this.tBusy=new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			//
			// lInfo
			//
			this.lInfo.Location=new System.Drawing.Point(12,15);
			this.lInfo.Name="lInfo";
			this.lInfo.Size=new System.Drawing.Size(276,40);
			this.lInfo.TabIndex=0;
			this.lInfo.Text="Working with the card on the TWN4 card programmer.\r\nPlease wait...";
			this.lInfo.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			//
			// btCancel
			//
			this.btCancel.Location=new System.Drawing.Point(112,65);
			this.btCancel.Name="btCancel";
			this.btCancel.Size=new System.Drawing.Size(75,23);
			this.btCancel.TabIndex=1;
			this.btCancel.Text="Cancel";
			this.btCancel.UseVisualStyleBackColor=true;
			this.btCancel.Click+=new System.EventHandler(this.btCancel_Click);
			//
			// tBusy
			//
			this.tBusy.Enabled=true;
			this.tBusy.Interval=100;
			this.tBusy.Tick+=new System.EventHandler(this.tBusy_Tick);
			//
			// FormCardAction
			//
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(300,100);
			this.ControlBox=false;
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.lInfo);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name="FormCardAction";
			this.ShowInTaskbar=false;
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text="Card Action";
			this.ResumeLayout(false);
		}
	}
}
