/*
 * A settings sheet that holds one card-reader configuration and turns it into C source text
 * through the ITagDataReader generator methods. The configuration is a key package in hex, which
 * credential types to read, a mobile read mode, and a byte window (offset and length) into the
 * card data. GenerateVariables declares per-node globals named Type{NodeIndex+1} and embeds the
 * parsed key package. GenerateSetParameter emits code that fills the keys and their validity flag,
 * and GenerateRequest emits code that checks that flag before reading and trimming card data.
 * Serialize and Deserialize store the same settings, field for field, in matching order.
 */
namespace Dallatix.AppBlaster {

    public class SheetDataSourceTransact : System.Windows.Forms.UserControl, ITagDataReader {

        /// <summary>
        /// Owning project form, used to refresh the node text after window edits and to log
        /// key-format errors.
        /// </summary>
        private FormProject fProject;
        /// <summary>
        /// Only consulted by GenerateDefinitions, which throws unless it equals
        /// TagDesc.TYPE_TRANSACT.
        /// </summary>
        private int SheetType;
        private System.ComponentModel.IContainer components;

        public SheetDataSourceTransact(FormProject fProject, UIDLengths Lengths, int SheetType) {
            this.InitializeComponent();
            this.fProject = fProject;
            this.SheetType = SheetType;
        }

        /// <summary>
        /// Keeps offset + length within 48 bytes by shrinking the length. Example: offset set to 40
        /// gives max = 47 - 40 + 1 = 8, so a length of 48 becomes 8. That assignment fires
        /// nudByteCount_ValueChanged, which then finds the pair valid and changes nothing.
        /// </summary>
        private void nudOffset_ValueChanged(object sender, System.EventArgs e) {
            decimal max = nudOffset.Maximum - nudOffset.Value + 1;
            if (nudByteCount.Value > max) {
                nudByteCount.Value = max;
            }
            fProject.UpdateNodeText();
        }

        /// <summary>
        /// Mirror of the offset handler, except here the offset moves back instead. Example: offset
        /// 5, length raised to 48 gives max 43, so offset becomes 47 + 1 - 48 = 0.
        /// </summary>
        private void nudByteCount_ValueChanged(object sender, System.EventArgs e) {
            decimal max = nudOffset.Maximum - nudOffset.Value + 1;
            if (nudByteCount.Value > max) {
                nudOffset.Value = nudOffset.Maximum + 1 - nudByteCount.Value;
            }
            fProject.UpdateNodeText();
        }

        /// <summary>
        /// Strips all spaces, then re-inserts one before every byte pair. Insertion walks from the
        /// end so earlier indices stay valid: "A1B2C3" becomes "A1B2 C3" at i=4, then "A1 B2 C3" at
        /// i=2. On odd length the text stays unspaced and the message goes to the project log.
        /// </summary>
        private void btFormatKey_Click(object sender, System.EventArgs e) {
            try {
                tbKeyPackage.Text = tbKeyPackage.Text.Replace(" ", "");
                if ( tbKeyPackage.Text.Length % 2 != 0) { throw new System.ApplicationException("The number of characters must be a multiple of 2 (2 characters represent one byte)"); }
                for (int i = tbKeyPackage.Text.Length - 2; i >= 2; i -= 2) { tbKeyPackage.Text = tbKeyPackage.Text.Insert(i, " "); }
            }
            catch (System.Exception ex) {
                fProject.Log.WriteLine(ex.Message);
            }
        }

        #region ITagDataReader
        public string GetDescription() {
            // Length in bytes times 8, e.g. 48 bytes gives "Data, 384 bits".
            return System.String.Format("Data, {0} bits", nudByteCount.Value * 8);
        }

        public int GetDataBitCount() {
            return (int)nudByteCount.Value * 8;
        }

        /// <summary>
        /// This source supplies no masks; all three mask getters return null.
        /// </summary>
        public string GetLFMask() {
            return null;
        }

        public string GetHFMask1() {
            return null;
        }

        public string GetHFMask2() {
            return null;
        }

        /// <summary>
        /// A null from the parser means a syntax error. Any parse that yields a byte count other
        /// than ExpectedLength is also rejected, and the message names the field.
        /// </summary>
        public byte[] ScanBytes(string Name, string Text, int ExpectedLength) {
            byte[] b = Tools.ConvHexBytesSeparatedBySpaceToBytes(Text);
            if (b == null) { throw new System.ApplicationException("Transact, syntax error in the " + Name + "."); }
            if (b.Length != ExpectedLength) { throw new System.ApplicationException(System.String.Format("Transact, the {0} must contain {1} bytes.", Name, ExpectedLength)); }
            return b;
        }

        /// <summary>
        /// Emits nothing; it only validates the sheet type.
        /// </summary>
        public void GenerateDefinitions(System.IO.StreamWriter sw, int NodeIndex) {
            if (SheetType != TagDesc.TYPE_TRANSACT) {
                throw new System.ApplicationException("Transact, unknown mode of operation!");
            }
        }

        /// <summary>
        /// Declarations use NodeIndex + 1, so node 0 yields Type1KeysValid, Type1Keys and
        /// Type1KeyPackage. The key package must parse to exactly 160 bytes. If it does not, the
        /// exception is thrown after the first two lines have already been written.
        /// </summary>
        public void GenerateVariables(System.IO.StreamWriter sw, int NodeIndex) {
            sw.WriteLine(System.String.Format("bool Type{0}KeysValid;", NodeIndex+1));
            sw.WriteLine(System.String.Format("TTransactKeys Type{0}Keys;", NodeIndex + 1));
            byte[] KeyBytes = ScanBytes("key package", tbKeyPackage.Text, 160);
            sw.WriteLine(System.String.Format("const byte Type{0}KeyPackage[{1}] = {{ {2} }};", NodeIndex + 1, KeyBytes.Length, Tools.ConvBytesToCHexString(KeyBytes)));
        }

        public void GenerateSetParameter(System.IO.StreamWriter sw, int NodeIndex) {
            sw.WriteLine(System.String.Format("    const byte Type{0}Params[] = {{ CUSTOM_OPT_1, 1, CUSTOM_OPT_1_ON, APPLEPAY_MID1, TLV_END }};", NodeIndex + 1));
            sw.WriteLine(System.String.Format("    SetParameters(Type{0}Params, sizeof(Type{1}Params));", NodeIndex+1, NodeIndex + 1));
            // The emitted validity flag is what GenerateRequest's emitted code tests before
            // reading.
            sw.WriteLine(System.String.Format("    Type{0}KeysValid = Transact_GenerateKeys(Type{1}KeyPackage,sizeof(Type{2}KeyPackage),&Type{3}Keys);", NodeIndex + 1,NodeIndex+1,NodeIndex+1,NodeIndex+1));
        }

        public void GenerateRequest(System.IO.StreamWriter sw, int NodeIndex) {
            sw.WriteLine(System.String.Format("    if (!Type{0}KeysValid)", NodeIndex + 1));
            sw.WriteLine("        return false;");
            sw.WriteLine("    int CardDataByteCnt;");
            // Checked types are joined with " | ". If none is checked, no Transact_SetReadTypes
            // call is emitted at all.
            string Types = "";
            if (ckReadApple.Checked) {
                if (Types != "") { Types += " | "; }
                Types += "TRANSACTREADAPPLE";
            }
            if (ckReadGPay.Checked) {
                if (Types != "") { Types += " | "; }
                Types += "TRANSACTREADGPAY";
            }
            if (ckReadDESFire.Checked) {
                if (Types != "") { Types += " | "; }
                Types += "TRANSACTREADDESFIRE";
            }
            if (ckReadClassic1k.Checked) {
                if (Types != "") { Types += " | "; }
                Types += "TRANSACTREADMIFARE";
            }
            if (ckReadClassic4k.Checked) {
                if (Types != "") { Types += " | "; }
                Types += "TRANSACTREADMIFARE4K";
            }
            if (Types != "") { sw.WriteLine("    Transact_SetReadTypes(" + Types + ");"); }
            // Emits true when Customer Number is selected and false for Card Number.
            sw.WriteLine("    Transact_MobileReadSIS(" + (rbCustomerNumber.Checked ? "true" : "false") + ");");
            sw.WriteLine(System.String.Format("    if (!Transact_ReadCardData(&Type{0}Keys,CardData,&CardDataByteCnt,sizeof(CardData)))", NodeIndex + 1));
            sw.WriteLine("        return false;");
            // Emitted trimming keeps the configured window. Example: offset 4, length 8, 20 bytes
            // read gives CopyByteCnt 16, capped to 8. Bytes 4..11 move to the front, and the bit
            // count becomes 64. Data shorter than the offset makes the emitted code return false.
            sw.WriteLine(System.String.Format("    int CopyByteCnt = CardDataByteCnt-{0};", nudOffset.Value));
            sw.WriteLine("    if (CopyByteCnt < 0)");
            sw.WriteLine("        return false;");
            sw.WriteLine(System.String.Format("    CopyByteCnt = MIN(CopyByteCnt,{0});", nudByteCount.Value));
            sw.WriteLine(System.String.Format("    CopyBytes(&CardData[0], &CardData[{0}], CopyByteCnt);", nudOffset.Value));
            sw.WriteLine("    CardDataByteCnt = CopyByteCnt;");
            sw.WriteLine("    CardDataBitCnt = CopyByteCnt * 8;");
        }

        public void GenerateOnCardFound(System.IO.StreamWriter sw, int NodeIndex) {
        }

        public void GenerateOnCardDone(System.IO.StreamWriter sw, int NodeIndex) {
            // Emitted after a card is handled, so the next read waits for removal.
            sw.WriteLine("    ApplePayApp_WaitRemoved();");
        }



        #endregion

        #region ITagDataReader save and load

        /// <summary>
        /// Write order must match the read order in Deserialize. The bit count is written as a
        /// constant 32, and MobileType is 0 for Card Number and 1 for Customer Number.
        /// </summary>
        public void Serialize(ProjectWriter bw) {
            bw.DescendStructure("Transact");
            bw.WriteInt(32, "UIDBitCount");
            bw.WriteString(tbKeyPackage.Text, "KeyPackage");
            bw.WriteBool(ckReadApple.Checked, "ReadApple");
            bw.WriteBool(ckReadGPay.Checked, "ReadGPay");
            bw.WriteBool(ckReadDESFire.Checked, "ReadDESFire");
            bw.WriteBool(ckReadClassic1k.Checked, "ReadClassic1k");
            bw.WriteBool(ckReadClassic4k.Checked, "ReadClassic4k");
            bw.WriteInt(rbCardNumber.Checked ? 0 : 1, "MobileType");
            bw.WriteInt((int)nudOffset.Value, "DataOffset");
            bw.WriteInt((int)nudByteCount.Value, "DataLength");
            bw.AscendStructure();
        }

        /// <summary>
        /// The first int read is the constant bit count and is discarded. Offset is assigned before
        /// length, and each assignment fires the clamping handlers. A stored length larger than 48
        /// minus the stored offset therefore pulls the offset back.
        /// </summary>
        public void Deserialize(ProjectReader br) {
            br.ReadInt();
            tbKeyPackage.Text = br.ReadString();
            ckReadApple.Checked = br.ReadBool(48, true);
            ckReadGPay.Checked = br.ReadBool(48, true);
            ckReadDESFire.Checked = br.ReadBool(48, true);
            ckReadClassic1k.Checked = br.ReadBool(48, true);
            ckReadClassic4k.Checked = br.ReadBool(48, true);
            rbCardNumber.Checked = br.ReadInt(49, 0) == 0;
            rbCustomerNumber.Checked = !rbCardNumber.Checked;
            nudOffset.Value = br.ReadInt(49, 0);
            nudByteCount.Value = br.ReadInt(49, 8);
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when present, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Offset ranges 0–47, and length ranges 1–48 with a default of 48. All
        /// five read types start checked, and Card Number starts selected.
        /// </summary>
        private void InitializeComponent() {
            lKeyPackage = new System.Windows.Forms.Label();
            tbKeyPackage = new System.Windows.Forms.TextBox();
            hKeyPackage = new System.Windows.Forms.Label();
            btFormatKey = new System.Windows.Forms.Button();
            ckReadClassic4k = new System.Windows.Forms.CheckBox();
            ckReadClassic1k = new System.Windows.Forms.CheckBox();
            ckReadDESFire = new System.Windows.Forms.CheckBox();
            ckReadGPay = new System.Windows.Forms.CheckBox();
            ckReadApple = new System.Windows.Forms.CheckBox();
            lReadTypes = new System.Windows.Forms.Label();
            lMobileType = new System.Windows.Forms.Label();
            rbCardNumber = new System.Windows.Forms.RadioButton();
            rbCustomerNumber = new System.Windows.Forms.RadioButton();
            nudByteCount = new System.Windows.Forms.NumericUpDown();
            nudOffset = new System.Windows.Forms.NumericUpDown();
            lByteCount = new System.Windows.Forms.Label();
            lOffset = new System.Windows.Forms.Label();
            lBytes2 = new System.Windows.Forms.Label();
            lBytes1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(nudByteCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudOffset)).BeginInit();
            SuspendLayout();
            // 
            // lKeyPackage
            // 
            lKeyPackage.AutoSize = true;
            lKeyPackage.Location = new System.Drawing.Point(48, 292);
            lKeyPackage.Name = "lKeyPackage";
            lKeyPackage.Size = new System.Drawing.Size(74, 13);
            lKeyPackage.TabIndex = 50;
            lKeyPackage.Text = "Key Package:";
            lKeyPackage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbKeyPackage
            // 
            tbKeyPackage.Location = new System.Drawing.Point(128, 289);
            tbKeyPackage.Name = "tbKeyPackage";
            tbKeyPackage.Size = new System.Drawing.Size(261, 20);
            tbKeyPackage.TabIndex = 66;
            // 
            // hKeyPackage
            // 
            hKeyPackage.AutoSize = true;
            hKeyPackage.Location = new System.Drawing.Point(395, 292);
            hKeyPackage.Name = "hKeyPackage";
            hKeyPackage.Size = new System.Drawing.Size(79, 13);
            hKeyPackage.TabIndex = 67;
            hKeyPackage.Text = "(160 hex bytes)";
            hKeyPackage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btFormatKey
            // 
            btFormatKey.Location = new System.Drawing.Point(289, 315);
            btFormatKey.Name = "btFormatKey";
            btFormatKey.Size = new System.Drawing.Size(100, 33);
            btFormatKey.TabIndex = 68;
            btFormatKey.Text = "Reformat Key";
            btFormatKey.UseVisualStyleBackColor = true;
            btFormatKey.Click += btFormatKey_Click;
            // 
            // ckReadClassic4k
            // 
            ckReadClassic4k.AutoSize = true;
            ckReadClassic4k.Checked = true;
            ckReadClassic4k.CheckState = System.Windows.Forms.CheckState.Checked;
            ckReadClassic4k.Location = new System.Drawing.Point(128, 125);
            ckReadClassic4k.Name = "ckReadClassic4k";
            ckReadClassic4k.Size = new System.Drawing.Size(118, 17);
            ckReadClassic4k.TabIndex = 69;
            ckReadClassic4k.Text = "MIFARE Classic 4K";
            ckReadClassic4k.UseVisualStyleBackColor = true;
            // 
            // ckReadClassic1k
            // 
            ckReadClassic1k.AutoSize = true;
            ckReadClassic1k.Checked = true;
            ckReadClassic1k.CheckState = System.Windows.Forms.CheckState.Checked;
            ckReadClassic1k.Location = new System.Drawing.Point(128, 102);
            ckReadClassic1k.Name = "ckReadClassic1k";
            ckReadClassic1k.Size = new System.Drawing.Size(118, 17);
            ckReadClassic1k.TabIndex = 70;
            ckReadClassic1k.Text = "MIFARE Classic 1K";
            ckReadClassic1k.UseVisualStyleBackColor = true;
            // 
            // ckReadDESFire
            // 
            ckReadDESFire.AutoSize = true;
            ckReadDESFire.Checked = true;
            ckReadDESFire.CheckState = System.Windows.Forms.CheckState.Checked;
            ckReadDESFire.Location = new System.Drawing.Point(128, 79);
            ckReadDESFire.Name = "ckReadDESFire";
            ckReadDESFire.Size = new System.Drawing.Size(138, 17);
            ckReadDESFire.TabIndex = 71;
            ckReadDESFire.Text = "DESFire EV1/EV2/EV3";
            ckReadDESFire.UseVisualStyleBackColor = true;
            // 
            // ckReadGPay
            // 
            ckReadGPay.AutoSize = true;
            ckReadGPay.Checked = true;
            ckReadGPay.CheckState = System.Windows.Forms.CheckState.Checked;
            ckReadGPay.Location = new System.Drawing.Point(128, 56);
            ckReadGPay.Name = "ckReadGPay";
            ckReadGPay.Size = new System.Drawing.Size(193, 17);
            ckReadGPay.TabIndex = 72;
            ckReadGPay.Text = "Google/Samsung Mobile Credential";
            ckReadGPay.UseVisualStyleBackColor = true;
            // 
            // ckReadApple
            // 
            ckReadApple.AutoSize = true;
            ckReadApple.Checked = true;
            ckReadApple.CheckState = System.Windows.Forms.CheckState.Checked;
            ckReadApple.Location = new System.Drawing.Point(128, 33);
            ckReadApple.Name = "ckReadApple";
            ckReadApple.Size = new System.Drawing.Size(137, 17);
            ckReadApple.TabIndex = 73;
            ckReadApple.Text = "Apple Mobile Credential";
            ckReadApple.UseVisualStyleBackColor = true;
            // 
            // lReadTypes
            // 
            lReadTypes.AutoSize = true;
            lReadTypes.Location = new System.Drawing.Point(33, 12);
            lReadTypes.Name = "lReadTypes";
            lReadTypes.Size = new System.Drawing.Size(135, 13);
            lReadTypes.TabIndex = 74;
            lReadTypes.Text = "Read Types of Credentials:";
            // 
            // lMobileType
            // 
            lMobileType.AutoSize = true;
            lMobileType.Location = new System.Drawing.Point(33, 150);
            lMobileType.Name = "lMobileType";
            lMobileType.Size = new System.Drawing.Size(68, 13);
            lMobileType.TabIndex = 75;
            lMobileType.Text = "Mobile Type:";
            // 
            // rbCardNumber
            // 
            rbCardNumber.AutoSize = true;
            rbCardNumber.Checked = true;
            rbCardNumber.Location = new System.Drawing.Point(128, 167);
            rbCardNumber.Name = "rbCardNumber";
            rbCardNumber.Size = new System.Drawing.Size(87, 17);
            rbCardNumber.TabIndex = 76;
            rbCardNumber.TabStop = true;
            rbCardNumber.Text = "Card Number";
            rbCardNumber.UseVisualStyleBackColor = true;
            // 
            // rbCustomerNumber
            // 
            rbCustomerNumber.AutoSize = true;
            rbCustomerNumber.Location = new System.Drawing.Point(128, 190);
            rbCustomerNumber.Name = "rbCustomerNumber";
            rbCustomerNumber.Size = new System.Drawing.Size(109, 17);
            rbCustomerNumber.TabIndex = 77;
            rbCustomerNumber.TabStop = true;
            rbCustomerNumber.Text = "Customer Number";
            rbCustomerNumber.UseVisualStyleBackColor = true;
            // 
            // nudByteCount
            // 
            nudByteCount.Location = new System.Drawing.Point(128, 250);
            nudByteCount.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            nudByteCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudByteCount.Name = "nudByteCount";
            nudByteCount.Size = new System.Drawing.Size(76, 20);
            nudByteCount.TabIndex = 81;
            nudByteCount.Value = new decimal(new int[] { 48, 0, 0, 0 });
            nudByteCount.ValueChanged += nudByteCount_ValueChanged;
            // 
            // nudOffset
            // 
            nudOffset.Location = new System.Drawing.Point(128, 224);
            nudOffset.Maximum = new decimal(new int[] { 47, 0, 0, 0 });
            nudOffset.Name = "nudOffset";
            nudOffset.Size = new System.Drawing.Size(76, 20);
            nudOffset.TabIndex = 80;
            nudOffset.ValueChanged += nudOffset_ValueChanged;
            // 
            // lByteCount
            // 
            lByteCount.AutoSize = true;
            lByteCount.Location = new System.Drawing.Point(79, 252);
            lByteCount.Name = "lByteCount";
            lByteCount.Size = new System.Drawing.Size(43, 13);
            lByteCount.TabIndex = 79;
            lByteCount.Text = "Length:";
            // 
            // lOffset
            // 
            lOffset.AutoSize = true;
            lOffset.Location = new System.Drawing.Point(58, 226);
            lOffset.Name = "lOffset";
            lOffset.Size = new System.Drawing.Size(64, 13);
            lOffset.TabIndex = 78;
            lOffset.Text = "Data Offset:";
            // 
            // lBytes2
            // 
            lBytes2.AutoSize = true;
            lBytes2.Location = new System.Drawing.Point(210, 252);
            lBytes2.Name = "lBytes2";
            lBytes2.Size = new System.Drawing.Size(63, 13);
            lBytes2.TabIndex = 82;
            lBytes2.Text = "(bytes, max)";
            // 
            // lBytes1
            // 
            lBytes1.AutoSize = true;
            lBytes1.Location = new System.Drawing.Point(210, 226);
            lBytes1.Name = "lBytes1";
            lBytes1.Size = new System.Drawing.Size(38, 13);
            lBytes1.TabIndex = 83;
            lBytes1.Text = "(bytes)";
            // 
            // SheetDataSourceTransact
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lBytes1);
            Controls.Add(lBytes2);
            Controls.Add(nudByteCount);
            Controls.Add(nudOffset);
            Controls.Add(lByteCount);
            Controls.Add(lOffset);
            Controls.Add(rbCustomerNumber);
            Controls.Add(rbCardNumber);
            Controls.Add(lMobileType);
            Controls.Add(lReadTypes);
            Controls.Add(ckReadApple);
            Controls.Add(ckReadGPay);
            Controls.Add(ckReadDESFire);
            Controls.Add(ckReadClassic1k);
            Controls.Add(ckReadClassic4k);
            Controls.Add(btFormatKey);
            Controls.Add(hKeyPackage);
            Controls.Add(tbKeyPackage);
            Controls.Add(lKeyPackage);
            Name = "SheetDataSourceTransact";
            Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(nudByteCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudOffset)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label lKeyPackage;
        private System.Windows.Forms.TextBox tbKeyPackage;
        private System.Windows.Forms.Label hKeyPackage;
        private System.Windows.Forms.Button btFormatKey;
        private System.Windows.Forms.CheckBox ckReadClassic4k;
        private System.Windows.Forms.CheckBox ckReadClassic1k;
        private System.Windows.Forms.CheckBox ckReadDESFire;
        private System.Windows.Forms.CheckBox ckReadGPay;
        private System.Windows.Forms.CheckBox ckReadApple;
        private System.Windows.Forms.Label lReadTypes;
        private System.Windows.Forms.Label lMobileType;
        private System.Windows.Forms.RadioButton rbCardNumber;
        private System.Windows.Forms.RadioButton rbCustomerNumber;
        private System.Windows.Forms.NumericUpDown nudByteCount;
        private System.Windows.Forms.NumericUpDown nudOffset;
        private System.Windows.Forms.Label lByteCount;
        private System.Windows.Forms.Label lOffset;
        private System.Windows.Forms.Label lBytes2;
        private System.Windows.Forms.Label lBytes1;
    }
}
