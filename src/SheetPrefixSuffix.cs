/*
 * Provides an editing panel for three text fragments (a prefix, a field delimiter and a suffix)
 * and turns them into C source lines for generated code. The text boxes hold C escape sequences as
 * typed text, and the Generate methods paste that text unchanged inside C string literals, so the
 * escapes take effect only when the C source is compiled. Serialize and Deserialize handle the
 * fields in prefix, delimiter, suffix order, and the delimiter variable must be emitted before the
 * delimiter copy code that uses it.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Dallatix.AppBlaster {
	public class SheetPrefixSuffix : UserControl {
		public const int SheetType = 3;
		private FormProject fProject;
		#region Form Designer	Bereich
		// Erforderliche Designervariable
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox gbSuffix;
		private System.Windows.Forms.TextBox tbSuffix;
		private System.Windows.Forms.GroupBox gbPrefix;
		private System.Windows.Forms.TextBox tbPrefix;
		private System.Windows.Forms.Button btStandard;
		private System.Windows.Forms.Button btSufDel;
		private System.Windows.Forms.Button btSufTab;
		private System.Windows.Forms.Button btSufLineFeed;
		private System.Windows.Forms.Button btSufEnter;
		private System.Windows.Forms.Button btPreDel;
		private System.Windows.Forms.Button btPreTab;
		private System.Windows.Forms.Button btPreLineFeed;
		private System.Windows.Forms.Button btPreEnter;
		private System.Windows.Forms.GroupBox gbDelimiter;
		private System.Windows.Forms.Button btDelDel;
		private System.Windows.Forms.Button btDelTab;
		private System.Windows.Forms.Button btDelLineFeed;
		private System.Windows.Forms.Button btDelEnter;
		public System.Windows.Forms.TextBox tbDelimiter;
		private System.Windows.Forms.Button btSufETX;
		private System.Windows.Forms.Button btSufSTX;
		private System.Windows.Forms.Button btPreETX;
		private System.Windows.Forms.Button btPreSTX;
		private System.Windows.Forms.Button btDelETX;
		private System.Windows.Forms.Button btDelSTX;

		/// <summary>
		/// InitializeComponent must run first, since SetDefault writes into the text boxes it
		/// creates.
		/// </summary>
		public SheetPrefixSuffix(FormProject fProject) {
			InitializeComponent();
			this.fProject = fProject;

			SetDefault();
		}

		/// <summary>
		/// The default suffix is the two characters backslash and r, which the generated C string
		/// literal turns into a carriage return.
		/// </summary>
		void SetDefault() {
			tbPrefix.Text = "";
			tbDelimiter.Text = "";
			tbSuffix.Text = "\\r";
		}

		public void Serialize(ProjectWriter bw) {
			bw.DescendStructure("PrefixSuffix");
			bw.WriteString(tbPrefix.Text, "PrefixText");
			bw.WriteString(tbDelimiter.Text, "Delimiter");
			bw.WriteString(tbSuffix.Text, "Suffix");
			bw.AscendStructure();
		}

		/// <summary>
		/// Reads fields in the order Serialize writes them; project files with FileVersion below 23
		/// have no delimiter entry, so reading one there would consume the suffix instead.
		/// </summary>
		public void Deserialize(ProjectReader br) {
			tbPrefix.Text = br.ReadString();
			if(br.FileVersion >= 23)
				tbDelimiter.Text = br.ReadString();
			else
				tbDelimiter.Text = "";
			tbSuffix.Text = br.ReadString();
		}

		private void btStandard_Click(object sender, System.EventArgs e) {
			SetDefault();
		}

		public void GeneratePrefix(System.IO.StreamWriter sw) {
			if(tbPrefix.Text != "")
				sw.WriteLine("    HostWriteString(\"{0}\");", tbPrefix.Text);
		}

		/// <summary>
		/// Declares the C variable that GenerateDelimiter's copy refers to; both skip an empty
		/// delimiter, so they emit together or not at all.
		/// </summary>
		public void GenerateDelimiterVariable(System.IO.StreamWriter sw) {
			if(tbDelimiter.Text == "")
				return;

			sw.WriteLine("    const char *Delimiter = \"{0}\";", tbDelimiter.Text);
		}

		/// <summary>
		/// The emitted code appends the delimiter at WritePos without letting CardString exceed
		/// MaxCardStringLen, and needs those names, RemainingDigits and MaxFieldDigits in scope.
		/// With MaxCardStringLen 16, a 15-character CardString and a two-character delimiter,
		/// RemainingDigits is 1 and one character is copied; the explicit terminator matters
		/// because strncpy adds none when it copies fewer characters than the source holds.
		/// </summary>
		public void GenerateDelimiter(System.IO.StreamWriter sw) {
			if(tbDelimiter.Text == "")
				return;

			sw.WriteLine("    RemainingDigits = MaxCardStringLen - strlen(CardString);");
			sw.WriteLine("    MaxFieldDigits = MIN(RemainingDigits,strlen(Delimiter));");
			sw.WriteLine("    strncpy(WritePos,Delimiter,MaxFieldDigits);");
			sw.WriteLine("    WritePos += MaxFieldDigits;");
			sw.WriteLine("    *WritePos = 0;");
		}

		public void GenerateSuffix(System.IO.StreamWriter sw) {
			if(tbSuffix.Text != "")
				sw.WriteLine("    HostWriteString(\"{0}\");", tbSuffix.Text);
		}

		/// <summary>
		/// Each button appends a C escape as literal text, here backslash and r; the other handlers
		/// follow the same pattern for their own field.
		/// </summary>
		private void btPreEnter_Click(object sender, System.EventArgs e) {
			tbPrefix.Text += "\\r";
		}

		private void btPreLineFeed_Click(object sender, System.EventArgs e) {
			tbPrefix.Text += "\\n";
		}

		private void btPreTab_Click(object sender, System.EventArgs e) {
			tbPrefix.Text += "\\t";
		}

		private void btPreDel_Click(object sender, System.EventArgs e) {
			tbPrefix.Text += "\\b";
		}

		/// <summary>
		/// STX and ETX are written as octal escapes, so the C compiler reads them as byte values 2
		/// and 3.
		/// </summary>
		private void btPreSTX_Click(object sender, System.EventArgs e) {
			tbPrefix.Text += "\\002";
		}

		private void btPreETX_Click(object sender, System.EventArgs e) {
			tbPrefix.Text += "\\003";
		}

		private void btDelEnter_Click(object sender, System.EventArgs e) {
			tbDelimiter.Text += "\\r";
		}

		private void btDelLineFeed_Click(object sender, System.EventArgs e) {
			tbDelimiter.Text += "\\n";
		}

		private void btDelTab_Click(object sender, System.EventArgs e) {
			tbDelimiter.Text += "\\t";
		}

		private void btDelDel_Click(object sender, System.EventArgs e) {
			tbDelimiter.Text += "\\b";
		}

		private void btDelSTX_Click(object sender, System.EventArgs e) {
			tbDelimiter.Text += "\\002";
		}

		private void btDelETX_Click(object sender, System.EventArgs e) {
			tbDelimiter.Text += "\\003";
		}

		private void btSufEnter_Click(object sender, System.EventArgs e) {
			tbSuffix.Text += "\\r";
		}

		private void btSufLineFeed_Click(object sender, System.EventArgs e) {
			tbSuffix.Text += "\\n";
		}

		private void btSufTab_Click(object sender, System.EventArgs e) {
			tbSuffix.Text += "\\t";
		}

		private void btSufDel_Click(object sender, System.EventArgs e) {
			tbSuffix.Text += "\\b";
		}

		private void btSufSTX_Click(object sender, System.EventArgs e) {
			tbSuffix.Text += "\\002";
		}

		private void btSufETX_Click(object sender, System.EventArgs e) {
			tbSuffix.Text += "\\003";
		}

		/// <summary> 
		/// Bereinigung nach Verwendung
		/// </summary>
		protected override void Dispose (bool disposing) {
			if( disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code		
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()	{ 
			this.gbSuffix = new System.Windows.Forms.GroupBox();
			this.btSufDel = new System.Windows.Forms.Button();
			this.btSufTab = new System.Windows.Forms.Button();
			this.btSufLineFeed = new System.Windows.Forms.Button();
			this.btSufEnter = new System.Windows.Forms.Button();
			this.tbSuffix = new System.Windows.Forms.TextBox();
			this.gbPrefix = new System.Windows.Forms.GroupBox();
			this.btPreDel = new System.Windows.Forms.Button();
			this.btPreTab = new System.Windows.Forms.Button();
			this.btPreLineFeed = new System.Windows.Forms.Button();
			this.btPreEnter = new System.Windows.Forms.Button();
			this.tbPrefix = new System.Windows.Forms.TextBox();
			this.btStandard = new System.Windows.Forms.Button();
			this.gbDelimiter = new System.Windows.Forms.GroupBox();
			this.btDelDel = new System.Windows.Forms.Button();
			this.btDelTab = new System.Windows.Forms.Button();
			this.btDelLineFeed = new System.Windows.Forms.Button();
			this.btDelEnter = new System.Windows.Forms.Button();
			this.tbDelimiter = new System.Windows.Forms.TextBox();
			this.btPreSTX = new System.Windows.Forms.Button();
			this.btPreETX = new System.Windows.Forms.Button();
			this.btDelETX = new System.Windows.Forms.Button();
			this.btDelSTX = new System.Windows.Forms.Button();
			this.btSufETX = new System.Windows.Forms.Button();
			this.btSufSTX = new System.Windows.Forms.Button();
			this.gbSuffix.SuspendLayout();
			this.gbPrefix.SuspendLayout();
			this.gbDelimiter.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbSuffix
			// 
			this.gbSuffix.Controls.Add(this.btSufETX);
			this.gbSuffix.Controls.Add(this.btSufSTX);
			this.gbSuffix.Controls.Add(this.btSufDel);
			this.gbSuffix.Controls.Add(this.btSufTab);
			this.gbSuffix.Controls.Add(this.btSufLineFeed);
			this.gbSuffix.Controls.Add(this.btSufEnter);
			this.gbSuffix.Controls.Add(this.tbSuffix);
			this.gbSuffix.Location = new System.Drawing.Point(42, 206);
			this.gbSuffix.Name = "gbSuffix";
			this.gbSuffix.Size = new System.Drawing.Size(396, 92);
			this.gbSuffix.TabIndex = 42;
			this.gbSuffix.TabStop = false;
			this.gbSuffix.Text = "Suffix";
			// 
			// btSufDel
			// 
			this.btSufDel.Location = new System.Drawing.Point(228, 52);
			this.btSufDel.Name = "btSufDel";
			this.btSufDel.Size = new System.Drawing.Size(64, 26);
			this.btSufDel.TabIndex = 8;
			this.btSufDel.Text = "Delete";
			this.btSufDel.UseVisualStyleBackColor = true;
			this.btSufDel.Click += new System.EventHandler(this.btSufDel_Click);
			// 
			// btSufTab
			// 
			this.btSufTab.Location = new System.Drawing.Point(158, 52);
			this.btSufTab.Name = "btSufTab";
			this.btSufTab.Size = new System.Drawing.Size(64, 26);
			this.btSufTab.TabIndex = 7;
			this.btSufTab.Text = "Tabulator";
			this.btSufTab.UseVisualStyleBackColor = true;
			this.btSufTab.Click += new System.EventHandler(this.btSufTab_Click);
			// 
			// btSufLineFeed
			// 
			this.btSufLineFeed.Location = new System.Drawing.Point(88, 52);
			this.btSufLineFeed.Name = "btSufLineFeed";
			this.btSufLineFeed.Size = new System.Drawing.Size(64, 26);
			this.btSufLineFeed.TabIndex = 6;
			this.btSufLineFeed.Text = "Line Feed";
			this.btSufLineFeed.UseVisualStyleBackColor = true;
			this.btSufLineFeed.Click += new System.EventHandler(this.btSufLineFeed_Click);
			// 
			// btSufEnter
			// 
			this.btSufEnter.Location = new System.Drawing.Point(18, 52);
			this.btSufEnter.Name = "btSufEnter";
			this.btSufEnter.Size = new System.Drawing.Size(64, 26);
			this.btSufEnter.TabIndex = 5;
			this.btSufEnter.Text = "Enter";
			this.btSufEnter.UseVisualStyleBackColor = true;
			this.btSufEnter.Click += new System.EventHandler(this.btSufEnter_Click);
			// 
			// tbSuffix
			// 
			this.tbSuffix.Location = new System.Drawing.Point(18, 20);
			this.tbSuffix.Name = "tbSuffix";
			this.tbSuffix.Size = new System.Drawing.Size(362, 20);
			this.tbSuffix.TabIndex = 1;
			// 
			// gbPrefix
			// 
			this.gbPrefix.Controls.Add(this.btPreETX);
			this.gbPrefix.Controls.Add(this.btPreSTX);
			this.gbPrefix.Controls.Add(this.btPreDel);
			this.gbPrefix.Controls.Add(this.btPreTab);
			this.gbPrefix.Controls.Add(this.btPreLineFeed);
			this.gbPrefix.Controls.Add(this.btPreEnter);
			this.gbPrefix.Controls.Add(this.tbPrefix);
			this.gbPrefix.Location = new System.Drawing.Point(42, 10);
			this.gbPrefix.Name = "gbPrefix";
			this.gbPrefix.Size = new System.Drawing.Size(396, 92);
			this.gbPrefix.TabIndex = 41;
			this.gbPrefix.TabStop = false;
			this.gbPrefix.Text = "Prefix";
			// 
			// btPreDel
			// 
			this.btPreDel.Location = new System.Drawing.Point(228, 52);
			this.btPreDel.Name = "btPreDel";
			this.btPreDel.Size = new System.Drawing.Size(64, 26);
			this.btPreDel.TabIndex = 4;
			this.btPreDel.Text = "Delete";
			this.btPreDel.UseVisualStyleBackColor = true;
			this.btPreDel.Click += new System.EventHandler(this.btPreDel_Click);
			// 
			// btPreTab
			// 
			this.btPreTab.Location = new System.Drawing.Point(158, 52);
			this.btPreTab.Name = "btPreTab";
			this.btPreTab.Size = new System.Drawing.Size(64, 26);
			this.btPreTab.TabIndex = 3;
			this.btPreTab.Text = "Tabulator";
			this.btPreTab.UseVisualStyleBackColor = true;
			this.btPreTab.Click += new System.EventHandler(this.btPreTab_Click);
			// 
			// btPreLineFeed
			// 
			this.btPreLineFeed.Location = new System.Drawing.Point(88, 52);
			this.btPreLineFeed.Name = "btPreLineFeed";
			this.btPreLineFeed.Size = new System.Drawing.Size(64, 26);
			this.btPreLineFeed.TabIndex = 2;
			this.btPreLineFeed.Text = "Line Feed";
			this.btPreLineFeed.UseVisualStyleBackColor = true;
			this.btPreLineFeed.Click += new System.EventHandler(this.btPreLineFeed_Click);
			// 
			// btPreEnter
			// 
			this.btPreEnter.Location = new System.Drawing.Point(18, 52);
			this.btPreEnter.Name = "btPreEnter";
			this.btPreEnter.Size = new System.Drawing.Size(64, 26);
			this.btPreEnter.TabIndex = 1;
			this.btPreEnter.Text = "Enter";
			this.btPreEnter.UseVisualStyleBackColor = true;
			this.btPreEnter.Click += new System.EventHandler(this.btPreEnter_Click);
			// 
			// tbPrefix
			// 
			this.tbPrefix.Location = new System.Drawing.Point(18, 20);
			this.tbPrefix.Name = "tbPrefix";
			this.tbPrefix.Size = new System.Drawing.Size(362, 20);
			this.tbPrefix.TabIndex = 0;
			// 
			// btStandard
			// 
			this.btStandard.Location = new System.Drawing.Point(358, 306);
			this.btStandard.Name = "btStandard";
			this.btStandard.Size = new System.Drawing.Size(103, 38);
			this.btStandard.TabIndex = 43;
			this.btStandard.Text = "Standard";
			this.btStandard.UseVisualStyleBackColor = true;
			this.btStandard.Click += new System.EventHandler(this.btStandard_Click);
			// 
			// gbDelimiter
			// 
			this.gbDelimiter.Controls.Add(this.btDelETX);
			this.gbDelimiter.Controls.Add(this.btDelSTX);
			this.gbDelimiter.Controls.Add(this.btDelDel);
			this.gbDelimiter.Controls.Add(this.btDelTab);
			this.gbDelimiter.Controls.Add(this.btDelLineFeed);
			this.gbDelimiter.Controls.Add(this.btDelEnter);
			this.gbDelimiter.Controls.Add(this.tbDelimiter);
			this.gbDelimiter.Location = new System.Drawing.Point(42, 108);
			this.gbDelimiter.Name = "gbDelimiter";
			this.gbDelimiter.Size = new System.Drawing.Size(396, 92);
			this.gbDelimiter.TabIndex = 44;
			this.gbDelimiter.TabStop = false;
			this.gbDelimiter.Text = "Field Delimiter";
			// 
			// btDelDel
			// 
			this.btDelDel.Location = new System.Drawing.Point(228, 52);
			this.btDelDel.Name = "btDelDel";
			this.btDelDel.Size = new System.Drawing.Size(64, 26);
			this.btDelDel.TabIndex = 8;
			this.btDelDel.Text = "Delete";
			this.btDelDel.UseVisualStyleBackColor = true;
			this.btDelDel.Click += new System.EventHandler(this.btDelDel_Click);
			// 
			// btDelTab
			// 
			this.btDelTab.Location = new System.Drawing.Point(158, 52);
			this.btDelTab.Name = "btDelTab";
			this.btDelTab.Size = new System.Drawing.Size(64, 26);
			this.btDelTab.TabIndex = 7;
			this.btDelTab.Text = "Tabulator";
			this.btDelTab.UseVisualStyleBackColor = true;
			this.btDelTab.Click += new System.EventHandler(this.btDelTab_Click);
			// 
			// btDelLineFeed
			// 
			this.btDelLineFeed.Location = new System.Drawing.Point(88, 52);
			this.btDelLineFeed.Name = "btDelLineFeed";
			this.btDelLineFeed.Size = new System.Drawing.Size(64, 26);
			this.btDelLineFeed.TabIndex = 6;
			this.btDelLineFeed.Text = "Line Feed";
			this.btDelLineFeed.UseVisualStyleBackColor = true;
			this.btDelLineFeed.Click += new System.EventHandler(this.btDelLineFeed_Click);
			// 
			// btDelEnter
			// 
			this.btDelEnter.Location = new System.Drawing.Point(18, 52);
			this.btDelEnter.Name = "btDelEnter";
			this.btDelEnter.Size = new System.Drawing.Size(64, 26);
			this.btDelEnter.TabIndex = 5;
			this.btDelEnter.Text = "Enter";
			this.btDelEnter.UseVisualStyleBackColor = true;
			this.btDelEnter.Click += new System.EventHandler(this.btDelEnter_Click);
			// 
			// tbDelimiter
			// 
			this.tbDelimiter.Location = new System.Drawing.Point(18, 20);
			this.tbDelimiter.Name = "tbDelimiter";
			this.tbDelimiter.Size = new System.Drawing.Size(362, 20);
			this.tbDelimiter.TabIndex = 1;
			// 
			// btPreSTX
			// 
			this.btPreSTX.Location = new System.Drawing.Point(298, 52);
			this.btPreSTX.Name = "btPreSTX";
			this.btPreSTX.Size = new System.Drawing.Size(38, 26);
			this.btPreSTX.TabIndex = 5;
			this.btPreSTX.Text = "STX";
			this.btPreSTX.UseVisualStyleBackColor = true;
			this.btPreSTX.Click += new System.EventHandler(this.btPreSTX_Click);
			// 
			// btPreETX
			// 
			this.btPreETX.Location = new System.Drawing.Point(342, 52);
			this.btPreETX.Name = "btPreETX";
			this.btPreETX.Size = new System.Drawing.Size(38, 26);
			this.btPreETX.TabIndex = 6;
			this.btPreETX.Text = "ETX";
			this.btPreETX.UseVisualStyleBackColor = true;
			this.btPreETX.Click += new System.EventHandler(this.btPreETX_Click);
			// 
			// btDelETX
			// 
			this.btDelETX.Location = new System.Drawing.Point(342, 52);
			this.btDelETX.Name = "btDelETX";
			this.btDelETX.Size = new System.Drawing.Size(38, 26);
			this.btDelETX.TabIndex = 10;
			this.btDelETX.Text = "ETX";
			this.btDelETX.UseVisualStyleBackColor = true;
			this.btDelETX.Click += new System.EventHandler(this.btDelETX_Click);
			// 
			// btDelSTX
			// 
			this.btDelSTX.Location = new System.Drawing.Point(298, 52);
			this.btDelSTX.Name = "btDelSTX";
			this.btDelSTX.Size = new System.Drawing.Size(38, 26);
			this.btDelSTX.TabIndex = 9;
			this.btDelSTX.Text = "STX";
			this.btDelSTX.UseVisualStyleBackColor = true;
			this.btDelSTX.Click += new System.EventHandler(this.btDelSTX_Click);
			// 
			// btSufETX
			// 
			this.btSufETX.Location = new System.Drawing.Point(342, 52);
			this.btSufETX.Name = "btSufETX";
			this.btSufETX.Size = new System.Drawing.Size(38, 26);
			this.btSufETX.TabIndex = 10;
			this.btSufETX.Text = "ETX";
			this.btSufETX.UseVisualStyleBackColor = true;
			this.btSufETX.Click += new System.EventHandler(this.btSufETX_Click);
			// 
			// btSufSTX
			// 
			this.btSufSTX.Location = new System.Drawing.Point(298, 52);
			this.btSufSTX.Name = "btSufSTX";
			this.btSufSTX.Size = new System.Drawing.Size(38, 26);
			this.btSufSTX.TabIndex = 9;
			this.btSufSTX.Text = "STX";
			this.btSufSTX.UseVisualStyleBackColor = true;
			this.btSufSTX.Click += new System.EventHandler(this.btSufSTX_Click);
			// 
			// SheetPrefixSuffix
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbDelimiter);
			this.Controls.Add(this.btStandard);
			this.Controls.Add(this.gbSuffix);
			this.Controls.Add(this.gbPrefix);
			this.Name = "SheetPrefixSuffix";
			this.Size = new System.Drawing.Size(480, 360);
			this.gbSuffix.ResumeLayout(false);
			this.gbSuffix.PerformLayout();
			this.gbPrefix.ResumeLayout(false);
			this.gbPrefix.PerformLayout();
			this.gbDelimiter.ResumeLayout(false);
			this.gbDelimiter.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion Form Designer
	}
}
