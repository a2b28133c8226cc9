/*
 * Edits an ordered list of output fields, one per tab page, where each page holds a
 * TabPageASCIIOutputField as its first control. The add, remove and shift buttons change the
 * pages, and UpdateControls then resynchronises each field's input bit count, the shift buttons'
 * enabled state and every page's name and title. Serialize writes the field count and then each
 * field in tab order, and Deserialize rebuilds the pages from that data. GenerateFormat walks the
 * same tab order to emit the code that formats the output fields.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class SheetASCIIOutputFormat : SheetOutputFormat
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btAddField;
        private System.Windows.Forms.Button btRemoveField;
        public System.Windows.Forms.TabControl tbcFields;
        private System.Windows.Forms.Button btShiftLeft;
        private System.Windows.Forms.Button btShiftRight;
        private System.Windows.Forms.Label lMoveField;

        public SheetASCIIOutputFormat(FormProject fProject, ConfiguredType ConfType) : base(fProject, ConfType)
        {
            InitializeComponent();
            UpdateControls();
        }

        /// <summary>
        /// Gives the new field the current input bit count before its page is added. UpdateControls
        /// is not called here, so callers that need renumbered titles call it afterwards.
        /// </summary>
        public TabPageASCIIOutputField AddField()
        {
            TabPageASCIIOutputField pfld = new TabPageASCIIOutputField(fProject);
            pfld.UpdateByDataBitCount(CalcInputBitCount());
            pfld.UpdateTabPage();

            TabPage tp;
            tp = new TabPage();
            tp.Controls.Add(pfld);
            tp.Location = new System.Drawing.Point(4, 22);
            tp.Padding = new System.Windows.Forms.Padding(3);
            tp.Size = new System.Drawing.Size(328, 275);
            tp.UseVisualStyleBackColor = true;
            tbcFields.Controls.Add(tp);
            return pfld;
        }


        private void tbcFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Moves the selected page one place left by removing and reinserting it; for example,
        /// index 2 becomes index 1. Nothing happens when there are no pages or the first page is
        /// selected.
        /// </summary>
        private void btShiftLeft_Click(object sender, EventArgs e)
        {
            if (tbcFields.TabPages.Count == 0)
                return;

            int index = tbcFields.SelectedIndex;
            if (index <= 0)
                return;

            TabPage tp = tbcFields.TabPages[index];
            tbcFields.TabPages.RemoveAt(index);
            index--;
            tbcFields.TabPages.Insert(index, tp);
            // Reselecting the moved page keeps the same field in view after the reorder.
            tbcFields.SelectedIndex = index;
        }

        private void btShiftRight_Click(object sender, EventArgs e)
        {
            if (tbcFields.TabPages.Count == 0)
                return;

            int index = tbcFields.SelectedIndex;
            // The last page cannot move further right.
            if (index >= (tbcFields.TabPages.Count - 1))
                return;

            TabPage tp = tbcFields.TabPages[index];
            tbcFields.TabPages.RemoveAt(index);
            index++;
            tbcFields.TabPages.Insert(index, tp);
            tbcFields.SelectedIndex = index;
        }

        private void btAddField_Click(object sender, EventArgs e)
        {
            // Returns without adding a page when the base-class limit check fails.
            if (!TestMaxFieldCount())
                return;

            AddField();
            UpdateControls();
        }

        private void btRemoveField_Click(object sender, EventArgs e)
        {
            // At least one field always remains, so this case logs a message instead of removing a
            // page.
            if (tbcFields.TabPages.Count <= 1)
            {
                fProject.Log.WriteLine("The last field cannot be removed");
                return;
            }

            tbcFields.TabPages.RemoveAt(tbcFields.SelectedIndex);
            UpdateControls();
        }

        /// <summary>
        /// Every page must hold a TabPageASCIIOutputField as its first control, otherwise the casts
        /// below throw. This method runs after each add, remove or selection change, and the shift
        /// buttons trigger it when they reselect a page.
        /// </summary>
        public override void UpdateControls()
        {
            int BitCount = CalcInputBitCount();

            foreach (TabPage tp in tbcFields.TabPages)
            {
                TabPageASCIIOutputField pfld = (TabPageASCIIOutputField)tp.Controls[0];
                pfld.UpdateByDataBitCount(BitCount);
            }

            btShiftLeft.Enabled = tbcFields.TabPages.Count > 1 && tbcFields.SelectedIndex > 0;
            btShiftRight.Enabled = tbcFields.TabPages.Count > 1 && tbcFields.SelectedIndex < (tbcFields.TabPages.Count - 1);

            // Renumbers all pages, since removing or moving one shifts the positions of the
            // others. Names become page0, page1 and so on, titles come from GetTabName(i), and
            // TabIndex starts at 1.
            for (int i = 0; i < tbcFields.TabPages.Count; i++)
            {
                TabPageASCIIOutputField pof = (TabPageASCIIOutputField)tbcFields.TabPages[i].Controls[0];
                tbcFields.TabPages[i].Name = string.Format("page{0}", i);
                tbcFields.TabPages[i].Text = pof.GetTabName(i);
                tbcFields.TabPages[i].TabIndex = i + 1;
            }
        }

        public override int GetFieldCount()
        {
            return tbcFields.TabPages.Count;
        }

        /// <summary>
        /// Clears every page without calling UpdateControls.
        /// </summary>
        public override void RemoveFields()
        {
            while (GetFieldCount() > 0)
                tbcFields.TabPages.RemoveAt(0);
        }

        public void Deserialize(ProjectReader br)
        {
            while (tbcFields.TabPages.Count > 0)
                tbcFields.TabPages.RemoveAt(0);

            // Files older than version 18 store exactly one field with no count in front of it, so
            // FieldCount defaults to 1 for them.
            int FieldCount = (br.FileVersion >= 18) ? br.ReadInt() : 1;
            for (int i = 0; i < FieldCount; i++)
                AddField().Deserialize(br);

            UpdateControls();
        }

        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("ASCIIOutputFormat");
            // The count is written first because Deserialize reads it before reading that many
            // fields.
            bw.WriteInt(tbcFields.TabCount, "TabCount");
            foreach (TabPage tp in tbcFields.TabPages)
            {
                TabPageASCIIOutputField pfld = (TabPageASCIIOutputField)tp.Controls[0];
                pfld.Serialize(bw);
            }
            bw.AscendStructure();
        }

        /// <summary>
        /// With IsPAC, emits a first pass that adds each field's bits into SumBitCnt and stores the
        /// total through OutBitCnt. Both modes then emit a second pass that writes the field text
        /// into CardString through WritePos.
        /// </summary>
        public void GenerateFormat(StreamWriter sw, bool IsPAC, string Indent)
        {
            sw.WriteLine(Indent + "int RemainingDigits, MinFieldDigits, MaxFieldDigits, FieldBitCnt;");
            if (IsPAC)
            {
                sw.WriteLine(Indent + "int SumBitCnt = 0;");
                for (int i = 0; i < tbcFields.TabPages.Count; i++)
                {
                    TabPage tp = tbcFields.TabPages[i];
                    TabPageASCIIOutputField pfld = (TabPageASCIIOutputField)tp.Controls[0];
                    pfld.GenerateField(sw, i, tp.Text, true, Indent);
                }
                sw.WriteLine((Indent + "// ").PadRight(70, '-'));
                sw.WriteLine(Indent + "*OutBitCnt = SumBitCnt;");
                sw.WriteLine();
            }

            // DigitCnt and FillByteCount are declared only when at least one field selects ASCII
            // output.
            bool OutputASCII = false;
            foreach (TabPage tp in tbcFields.TabPages)
            {
                TabPageASCIIOutputField pfld = (TabPageASCIIOutputField)tp.Controls[0];
                if (pfld.rbOutputASCII.Checked)
                    OutputASCII = true;
            }

            if (OutputASCII)
                sw.WriteLine(Indent + "int DigitCnt, FillByteCount;");
            // The delimiter variable is needed only when there are two or more fields and the
            // delimiter text is not empty.
            if ((tbcFields.TabPages.Count > 1) && fProject.shPrefixSuffix != null && fProject.shPrefixSuffix.tbDelimiter.Text.Length > 0)
                fProject.shPrefixSuffix.GenerateDelimiterVariable(sw);

            sw.WriteLine(Indent + "char *WritePos = CardString;");
            sw.WriteLine(Indent + "*WritePos = 0;");
            for (int i = 0; i < tbcFields.TabPages.Count; i++)
            {
                TabPage tp = tbcFields.TabPages[i];
                TabPageASCIIOutputField pfld = (TabPageASCIIOutputField)tp.Controls[0];
                pfld.GenerateField(sw, i, tp.Text, false, Indent);
                // Delimiters go between fields and not after the last one; for example, three
                // fields get two delimiters.
                if (i < tbcFields.TabPages.Count - 1 && fProject.shPrefixSuffix != null)
                    fProject.shPrefixSuffix.GenerateDelimiter(sw);
            }
            sw.WriteLine((Indent + "// ").PadRight(70, '-'));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbcFields = new System.Windows.Forms.TabControl();
            this.btAddField = new System.Windows.Forms.Button();
            this.btRemoveField = new System.Windows.Forms.Button();
            this.lMoveField = new System.Windows.Forms.Label();
            this.btShiftRight = new System.Windows.Forms.Button();
            this.btShiftLeft = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // tbcFields
            //
            this.tbcFields.Location = new System.Drawing.Point(3, 3);
            this.tbcFields.Name = "tbcFields";
            this.tbcFields.SelectedIndex = 0;
            this.tbcFields.Size = new System.Drawing.Size(351, 354);
            this.tbcFields.TabIndex = 40;
            this.tbcFields.SelectedIndexChanged += new System.EventHandler(this.tbcFields_SelectedIndexChanged);
            //
            // btAddField
            //
            this.btAddField.Location = new System.Drawing.Point(368, 128);
            this.btAddField.Name = "btAddField";
            this.btAddField.Size = new System.Drawing.Size(96, 30);
            this.btAddField.TabIndex = 41;
            this.btAddField.Text = "Add Field";
            this.btAddField.UseVisualStyleBackColor = true;
            this.btAddField.Click += new System.EventHandler(this.btAddField_Click);
            //
            // btRemoveField
            //
            this.btRemoveField.Location = new System.Drawing.Point(368, 164);
            this.btRemoveField.Name = "btRemoveField";
            this.btRemoveField.Size = new System.Drawing.Size(96, 30);
            this.btRemoveField.TabIndex = 42;
            this.btRemoveField.Text = "Remove Field";
            this.btRemoveField.Click += new System.EventHandler(this.btRemoveField_Click);
            //
            // lMoveField
            //
            this.lMoveField.AutoSize = true;
            this.lMoveField.Location = new System.Drawing.Point(365, 4);
            this.lMoveField.Name = "lMoveField";
            this.lMoveField.Size = new System.Drawing.Size(59, 13);
            this.lMoveField.TabIndex = 45;
            this.lMoveField.Text = "Move Field";
            //
            // btShiftRight
            //
            this.btShiftRight.Image = Properties.Resources.Arrow_Right_23x21;
            this.btShiftRight.Location = new System.Drawing.Point(419, 20);
            this.btShiftRight.Name = "btShiftRight";
            this.btShiftRight.Size = new System.Drawing.Size(45, 30);
            this.btShiftRight.TabIndex = 44;
            this.btShiftRight.UseVisualStyleBackColor = true;
            this.btShiftRight.Click += new System.EventHandler(this.btShiftRight_Click);
            //
            // btShiftLeft
            //
            this.btShiftLeft.Image = Properties.Resources.Arrow_Left_23x21;
            this.btShiftLeft.Location = new System.Drawing.Point(368, 20);
            this.btShiftLeft.Name = "btShiftLeft";
            this.btShiftLeft.Size = new System.Drawing.Size(45, 30);
            this.btShiftLeft.TabIndex = 43;
            this.btShiftLeft.UseVisualStyleBackColor = true;
            this.btShiftLeft.Click += new System.EventHandler(this.btShiftLeft_Click);
            //
            // SheetASCIIOutputFormat
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lMoveField);
            this.Controls.Add(this.btShiftRight);
            this.Controls.Add(this.btShiftLeft);
            this.Controls.Add(this.btRemoveField);
            this.Controls.Add(this.btAddField);
            this.Controls.Add(this.tbcFields);
            this.Name = "SheetASCIIOutputFormat";
            this.Size = new System.Drawing.Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
