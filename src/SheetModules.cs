/*
 * Provides a project sheet that records which C source file the project is built from and takes
 * manufacturing information from that file's name. Choosing a file with the button fills the path
 * and name labels. The name is then parsed, and only if every check passes are the app characters,
 * the three version digits and the description pushed into the project's version information
 * sheet. Serialize and Deserialize persist the two labels and must keep the same field order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Dallatix.AppBlaster {
    public class SheetModules : System.Windows.Forms.UserControl {
        public const int SheetType = 6;
    #region Designer defined Variables

        private FormProject fProject;
        private Logger Log;
    #endregion
    #region Designer generated Code

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btSelectSource;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label lSourcePath;
        public System.Windows.Forms.Label lSourceFile;

        /// <summary>
        /// Copies the project form's Log reference once at construction, so fProject must not be
        /// null here.
        /// </summary>
        public SheetModules(FormProject fProject) {
            InitializeComponent();

            this.fProject = fProject;
            Log = this.fProject.Log;
        }

        public void Serialize(ProjectWriter bw) {
            bw.DescendStructure("Modules");
            bw.WriteString(lSourcePath.Text, "SourcePath");
            bw.WriteString(lSourceFile.Text, "SourceFile");
            bw.AscendStructure();
        }
        /// <summary>
        /// Reads the two strings in the order Serialize writes them: path first, then file name.
        /// </summary>
        public void Deserialize(ByteReader br) {
            lSourcePath.Text = br.ReadString();
            lSourceFile.Text = br.ReadString();
        }
        private void btSelectSource_Click(object sender, EventArgs e) {
            System.Windows.Forms.OpenFileDialog OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            OpenFileDialog.Filter = "C-Source (*.c)|*.c|All Files (*.*)|*.*";
            OpenFileDialog.Title = "Select a C-Source File";

            if (OpenFileDialog.ShowDialog() != DialogResult.OK)
                return;
            try {
                // The labels are set before any check runs, so they show the chosen file even when
                // a check below fails, while the version sheet stays unchanged.
                lSourcePath.Text = System.IO.Path.GetDirectoryName(OpenFileDialog.FileName);
                lSourceFile.Text = System.IO.Path.GetFileName(OpenFileDialog.FileName);

                Log.Write("Checking for manufacturing information: ");
                // ToUpper makes the extension check case-insensitive, so both .c and .C pass.
                if (System.IO.Path.GetExtension(OpenFileDialog.FileName).ToUpper() != ".C") throw new System.ApplicationException("Wrong extension");

                // Empty entries are removed, so repeated underscores act as one separator;
                // App_AB12345_My_Tool.c splits into App, AB12345, My and Tool.
                string[] Parts = System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog.FileName).Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                
                if (Parts.Length < 2) throw new System.ApplicationException("Name must be separated by underlines");
                if (Parts[0] != "App") throw new System.ApplicationException("Name does not start with 'App'");
                string AppVer = Parts[1];

                // The second part holds 1 to 4 app characters followed by exactly 3 version
                // digits, hence lengths 4 to 7; AB12345 gives app characters AB12 and version 345.
                if ((AppVer.Length < 4) || (AppVer.Length > 7)) throw new System.ApplicationException("Name of App must be 1 to 4 characters, version must be 3 decimal digits");
                string AppChars = AppVer.Substring(0, AppVer.Length - 3);
                for (int i = 0; i < AppChars.Length; i++) {
                    char c = AppChars[i];
                    // Only digits and uppercase A-Z pass; lowercase letters throw.
                    if (c < '0' || c > '9')
                        if (c < 'A' || c > 'Z')
                            throw new System.ApplicationException("Characters A-Z and 0-9 are valid App characters.");
                }
                string Ver = AppVer.Substring(AppVer.Length - 3, 3);
                for (int i = 0; i < Ver.Length; i++) {
                    char c = Ver[i];
                    if (c < '0' || c > '9')
                        throw new System.ApplicationException("Characters 0-9 are valid version characters.");
                }
                
                string AppDesc = "";
                // Rejoins every part after the second with single underscores, giving My_Tool in
                // the example; with only two parts the description stays empty.
                for (int i = 2; i < Parts.Length; i++) {
                    AppDesc += Parts[i];
                    if (i < Parts.Length - 1)
                        AppDesc += "_";
                }

                // Reached only when every check passed; each version digit becomes a value from 0
                // to 9 on its own numeric control.
                fProject.shVersionInformation.tbAppChars.Text = AppChars;
                fProject.shVersionInformation.nudVersion1.Value = Ver[0] - '0';
                fProject.shVersionInformation.nudVersion2.Value = Ver[1] - '0';
                fProject.shVersionInformation.nudVersion3.Value = Ver[2] - '0';
                fProject.shVersionInformation.tbAppDesc.Text = AppDesc;

                Log.WriteLine("Successfully stored manufacturing information.");

            } catch (Exception ex) {
                // Every failure, including the checks above, ends here; the message completes the
                // log line begun by the Checking prefix.
                Log.WriteLine(ex.Message);
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		

		#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lSourcePath = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btSelectSource = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.lSourceFile = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lSourcePath
            // 
            this.lSourcePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lSourcePath.BackColor = System.Drawing.Color.Gainsboro;
            this.lSourcePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSourcePath.Location = new System.Drawing.Point(135, 152);
            this.lSourcePath.Name = "lSourcePath";
            this.lSourcePath.Size = new System.Drawing.Size(300, 17);
            this.lSourcePath.TabIndex = 71;
            this.lSourcePath.Text = "?";
            this.lSourcePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(60, 154);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 13);
            this.label13.TabIndex = 69;
            this.label13.Text = "Source Path:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btSelectSource
            // 
            this.btSelectSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelectSource.Location = new System.Drawing.Point(315, 186);
            this.btSelectSource.Name = "btSelectSource";
            this.btSelectSource.Size = new System.Drawing.Size(120, 40);
            this.btSelectSource.TabIndex = 68;
            this.btSelectSource.Text = "Select Source";
            this.btSelectSource.UseVisualStyleBackColor = true;
            this.btSelectSource.Click += new System.EventHandler(this.btSelectSource_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(35, 126);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(94, 13);
            this.label12.TabIndex = 67;
            this.label12.Text = "Source File Name:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lSourceFile
            // 
            this.lSourceFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lSourceFile.BackColor = System.Drawing.Color.Gainsboro;
            this.lSourceFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSourceFile.Location = new System.Drawing.Point(135, 124);
            this.lSourceFile.Name = "lSourceFile";
            this.lSourceFile.Size = new System.Drawing.Size(300, 17);
            this.lSourceFile.TabIndex = 70;
            this.lSourceFile.Text = "?";
            this.lSourceFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SheetModules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lSourcePath);
            this.Controls.Add(this.lSourceFile);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btSelectSource);
            this.Controls.Add(this.label12);
            this.Name = "SheetModules";
            this.Size = new System.Drawing.Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
        #endregion
    }
}
