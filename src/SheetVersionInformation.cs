/*
 * Edits the version settings of a project (app characters, a three-digit version and a
 * description), derives the output file names from them, and lays out which outputs can be chosen.
 * Every file name starts from GetFileBaseName, which joins the first template image name with
 * GetAppChars, GetAppVersion and the cleaned description; the other Get*FileName methods only add
 * prefixes and suffixes. UpdateVersionInfo runs after each edit of those inputs and rebuilds both
 * output groups by calling the Activate* methods in a fixed order, and those methods share the
 * PosY cursor. Serialize and Deserialize store the inputs and check boxes by position, so their
 * orders must match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Dallatix.AppBlaster
{
    public class SheetVersionInformation : UserControl
    {
        public const int SheetType = 7;
        private FormProject fProject;
        /// <summary>
        /// Vertical cursor shared by the Activate* methods: each one places its row at PosY, and
        /// only a visible row moves the cursor down by dPosY.
        /// </summary>
        private int PosY;
        private const int dPosY = 24;
        private System.ComponentModel.IContainer components;
        private Label lImage;
        private Label lVersionDot;
        public NumericUpDown nudVersion3;
        public NumericUpDown nudVersion2;
        public NumericUpDown nudVersion1;
        public TextBox tbAppDesc;
        public TextBox tbAppChars;
        private Label lAppDesc;
        private Label lVersion;
        private Label lAppChars;
        private Label lProject;
        private Label lPath;
        public Label lImageFileName;
        public Label lProjectFileName;
        public Label lProjectPath;
        public Label lOSDPImageFileName;
        private Label lOSDPImage;
        public Label lOSDPConfigFileName;
        private Label lOSDPConfig;
        public Label lConfigFileName;
        private Label lConfig;
        public Label lSiPassImageFileName;
        private Label lSiPassImage;
        public Label lSiPassConfigFileName;
        private Label lSiPassConfig;
        public CheckBox ckImage;
        public CheckBox ckOSDPImage;
        public CheckBox ckSiPassImage;
        public CheckBox ckSiPassConfig;
        public CheckBox ckOSDPConfig;
        public CheckBox ckConfig;
        public CheckBox ckCreateV0;
        private GroupBox gbVersion;
        private GroupBox gbProject;
        private GroupBox gbFirmwareImages;
        private GroupBox gbConfigFiles;
        private ToolTip toolTip;
        private Label label1;

        public SheetVersionInformation(FormProject fProject)
        {
            InitializeComponent();
            // fProject is needed by SetDefault, UpdateVersionInfo and GetFileBaseName, so none of
            // them may run before this assignment.
            this.fProject = fProject;
        }

        #region Initialisation and Basic functions

        public void SetDefault()
        {
            // The default check boxes follow the same rule UpdateVersionInfo uses for visibility,
            // so no hidden output starts checked.
            bool IsPac = (fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.PAC);

            ckImage.Checked = true;
            ckConfig.Checked = false;
            ckOSDPImage.Checked = IsPac && !Settings.IsSiPass;
            ckOSDPConfig.Checked = false;
            ckSiPassImage.Checked = IsPac && Settings.IsSiPass;
            ckSiPassConfig.Checked = false;

            // Shows the file names and the layout for the new defaults.
            UpdateVersionInfo();
        }

        public string GetAppChars()
        {
            // Trimmed and upper-cased first, so " ab1 " yields "AB1".
            string Chars = tbAppChars.Text.Trim().ToUpper();
            string Res = "";
            for (int i = 0; i < Chars.Length; i++)
            {
                // This check runs before the character check, so "ABCDE" fails on its fifth
                // character with the maximum message, and "ABCD!" also gets the maximum message
                // rather than the invalid-character one.
                if (Res.Length >= 4)
                {
                    throw new ApplicationException("There is a maximum of 4 App characters.");
                }
                char c = Chars[i];
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z'))
                {
                    // Valid characters
                    Res += c.ToString();
                }
                else
                {
                    throw new ApplicationException("Characters A-Z and 0-9 are valid App characters.");
                }
            }
            // Empty or whitespace-only input ends up here.
            if (Res.Length < 1)
            {
                throw new ApplicationException("Please specify at least one App character.");
            }
            return Res;
        }

        public string GetAppVersion()
        {
            // Each NumericUpDown has a Maximum of 9 and the default minimum of 0, so the result is
            // always three digits. For example, 1, 0, 2 gives "102".
            return nudVersion1.Value.ToString() + nudVersion2.Value.ToString() + nudVersion3.Value.ToString();
        }

        /// <summary>
        /// Requires an AppVersion of at least three characters and a name ending exactly in ".bin";
        /// the extension check is case-sensitive, so ".BIN" is rejected. Any directory part is
        /// dropped. For example, "X.sipass.bin" with "102" becomes "X.sipass_v1.0.2.bin".
        /// </summary>
        public static string ExtendSiPassFileName(string FileName, string AppVersion)
        {
            if (!System.IO.Path.HasExtension(FileName))
            {
                throw new ApplicationException("Illegal filename 634");
            }
            if (System.IO.Path.GetExtension(FileName) != ".bin")
            {
                throw new ApplicationException("Illegal filename 635");
            }
            string Temp = System.IO.Path.GetFileNameWithoutExtension(FileName);
            Temp += string.Format("_v{0}.{1}.{2}.bin", AppVersion[0], AppVersion[1], AppVersion[2]);

            return Temp;
        }

        public string GetFileBaseName()
        {
            if (fProject.shAppTemplate.ProjectTemplate == null)
            {
                throw new ApplicationException("Please select a template for the project!");
            }

            string Temp = System.IO.Path.GetFileNameWithoutExtension(fProject.shAppTemplate.ProjectTemplate.Images[0].FileName);
            // Empty parts are removed, so parts[1] has at least one character and Substring(1)
            // below can't throw.
            var parts = Temp.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2)
            {
                throw new ApplicationException("Invalid file name");
            }

            Temp = parts[0] + "_";
            // Worked example for a first image named "P_K7_Z.bin": with one image the name starts
            // "P_K7"; with several images the first character of "K7" is replaced by x, giving
            // "P_x7".
            if (fProject.shAppTemplate.ProjectTemplate.Images.Length == 1)
            { 
                // Don't append the second x in case of 1 target device
                Temp += parts[1];
            }
            else
            {
                Temp += "x" + parts[1].Substring(1);
            }
            // GetAppChars throws on bad input, so every file name method can throw here too. With
            // the defaults this appends "_TEST100".
            Temp += "_" + GetAppChars() + GetAppVersion();

            string Desc = tbAppDesc.Text;

            // remove some more characters
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                Desc = Desc.Replace(c.ToString(), "");
            }

            // Runs of spaces and underscores become a single "_" separator. "Test Project" becomes
            // "_Test_Project", and an empty description adds nothing.
            var parts2 = Desc.Split(new char[] { '_', ' ' }, StringSplitOptions.RemoveEmptyEntries);

            Desc = "";
            foreach (var part in parts2)
            {
                Desc += "_" + part;
            }

            Temp += Desc;

            return Temp;
        }

        public string GetImageFileBaseName()
        {
            return GetFileBaseName();
        }

        public string GetAppFileBaseName()
        {
            // Configuration names differ from image names only by this prefix and their suffix.
            return "Config_" + GetFileBaseName();
        }

        public string GetImageFileName()
        {
            return GetImageFileBaseName() + ".bix";
        }

        public string GetOSDPImageFileName()
        {
            return GetImageFileBaseName() + ".bix.osdp";
        }

        /// <summary>
        /// This is the intermediate name; GetSiPassImageFileName inserts the version before ".bin".
        /// </summary>
        public string GetSiPassImageInputFileName()
        { 
            return GetImageFileBaseName() + ".sipass.bin";
        }

        public string GetSiPassImageFileName()
        {
            // For example, "P_K7_TEST100_Test_Project.sipass.bin" with version "100" becomes
            // "P_K7_TEST100_Test_Project.sipass_v1.0.0.bin".
            return ExtendSiPassFileName(GetSiPassImageInputFileName(), GetAppVersion());
        }

        public string GetAppFileName() { return GetAppFileBaseName() + ".t4a"; }

        public string GetOSDPAppFileName() { return GetAppFileBaseName() + ".t4a.osdp"; }

        public string GetSiPassAppInputFileName()
        { 
            return GetAppFileBaseName() + ".sipass.bin"; 
        }

        public string GetSiPassAppFileName() 
        { 
            return ExtendSiPassFileName(GetSiPassAppInputFileName(), GetAppVersion()); 
        }
        
        public string GetConfigCardAppFileName()
        {
            return GetAppFileBaseName() + "_ConfigCard.t4a";
        }
        #endregion

        #region Form events

        /// <summary>
        /// Wired to ckCreateV0, whose state enables or disables the configuration rows.
        /// </summary>
        private void ckCreateV1_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateVersionInfo();
        }

        /// <summary>
        /// Wired to the app character and description text boxes and to all three version spinners.
        /// </summary>
        private void VersionInfo_TextChanged(object sender, System.EventArgs e)
        {
            UpdateVersionInfo();
        }

        #endregion

        #region Disable or enable elements for the AppBlaster firmware image

        private void SetLocationY(Control c, int LocationY)
        {
            c.Location = new Point(c.Location.X, LocationY);
        }

        private void SetHeight(Control c, int Height)
        {
            c.Size = new Size(c.Size.Width, Height);
        }

        public void ActivateCreateV0(bool Activate)
        {
            ckCreateV0.Visible = Activate;
            // Hidden rows are still moved to PosY, but they don't advance it, so the next visible
            // row takes their place.
            SetLocationY(ckCreateV0, PosY);
            if (Activate) PosY += dPosY;
        }

        public void ActivateImage(bool Activate)
        {
            lImage.Visible = Activate;
            ckImage.Visible = Activate;
            lImageFileName.Visible = Activate;
            if (Activate)
            {
                lImageFileName.Text = GetImageFileName();
            }
            else
            {
                lImageFileName.Text = "";
                // A hidden output is also unchecked, so it can't stay selected while the user
                // can't see it.
                ckImage.Checked = false;
            }
            SetLocationY(lImage, PosY);
            SetLocationY(ckImage, PosY);
            // The file name label sits 2 pixels above its caption and check box.
            SetLocationY(lImageFileName, PosY - 2);
            if (Activate) PosY += dPosY;
        }

        public void ActivateOSDPImage(bool Activate)
        {
            lOSDPImage.Visible = Activate;
            ckOSDPImage.Visible = Activate;
            lOSDPImageFileName.Visible = Activate;
            if (Activate)
            {
                lOSDPImageFileName.Text = GetOSDPImageFileName();
            }
            else
            {
                lOSDPImageFileName.Text = "";
                ckOSDPImage.Checked = false;
            }
            SetLocationY(lOSDPImage, PosY);
            SetLocationY(ckOSDPImage, PosY);
            SetLocationY(lOSDPImageFileName, PosY - 2);
            if (Activate) PosY += dPosY;
        }

        public void ActivateSiPassImage(bool Activate)
        {
            lSiPassImage.Visible = Activate;
            ckSiPassImage.Visible = Activate;
            lSiPassImageFileName.Visible = Activate;
            if (Activate)
            {
                lSiPassImageFileName.Text = GetSiPassImageFileName();
            }
            else
            {
                lSiPassImageFileName.Text = "";
                ckSiPassImage.Checked = false;
            }
            SetLocationY(lSiPassImage, PosY);
            SetLocationY(ckSiPassImage, PosY);
            SetLocationY(lSiPassImageFileName, PosY - 2);
            if (Activate) PosY += dPosY;
        }

        #endregion

        #region Disable or enable elements for the firmware configuration

        public void ActivateConfig(bool Activate, bool Enable)
        {
            lConfig.Visible = Activate;
            ckConfig.Visible = Activate;
            lConfigFileName.Visible = Activate;
            // A row can be visible but not enabled: when ckCreateV0 is checked, the row shows with
            // an empty name and is unchecked.
            if (Activate && Enable)
            {
                lConfigFileName.Text = GetAppFileName();
            }
            else
            {
                lConfigFileName.Text = "";
                ckConfig.Checked = false;
            }
            SetLocationY(lConfig, PosY);
            SetLocationY(ckConfig, PosY);
            SetLocationY(lConfigFileName, PosY - 2);
            if (Activate) PosY += dPosY;
        }

        public void ActivateOSDPConfig(bool Activate, bool Enable)
        {
            lOSDPConfig.Visible = Activate;
            ckOSDPConfig.Visible = Activate;
            lOSDPConfigFileName.Visible = Activate;
            if (Activate && Enable)
            {
                lOSDPConfigFileName.Text = GetOSDPAppFileName();
            }
            else
            {
                lOSDPConfigFileName.Text = "";
                ckOSDPConfig.Checked = false;
            }
            SetLocationY(lOSDPConfig, PosY);
            SetLocationY(ckOSDPConfig, PosY);
            SetLocationY(lOSDPConfigFileName, PosY - 2);
            if (Activate) PosY += dPosY;
        }

        public void ActivateSiPassConfig(bool Activate, bool Enable)
        {
            lSiPassConfig.Visible = Activate;
            ckSiPassConfig.Visible = Activate;
            lSiPassConfigFileName.Visible = Activate;
            if (Activate && Enable)
            {
                lSiPassConfigFileName.Text = GetSiPassAppFileName();
            }
            else
            {
                lSiPassConfigFileName.Text = "";
                ckSiPassConfig.Checked = false;
            }
            SetLocationY(lSiPassConfig, PosY);
            SetLocationY(ckSiPassConfig, PosY);
            SetLocationY(lSiPassConfigFileName, PosY - 2);
            if (Activate) PosY += dPosY;
        }

        #endregion

        public void UpdateVersionInfo()
        {
            try
            {
                bool IsPac = fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.PAC;
                var IsSiPass = Settings.IsSiPass;

                // Worked layout example: for a PAC template, CreateV0 takes 20, Image takes 44 and
                // OSDP or SiPass takes 68, leaving PosY at 92. Adding 2 gives a group height of
                // 94. Without PAC only Image is shown, so the height is 46.
                PosY = 20;
                #region Image

                // This call order sets the row order, because each call consumes PosY.
                ActivateCreateV0(IsPac);
                ActivateImage(true);
                ActivateOSDPImage(IsPac && !IsSiPass);
                ActivateSiPassImage(IsPac && IsSiPass);
                PosY += 2;
                SetHeight(gbFirmwareImages, PosY);
                // The configuration group is placed 6 pixels below the resized image group.
                SetLocationY(gbConfigFiles, gbFirmwareImages.Location.Y + PosY + 6);

                #endregion

                #region Config

                // The cursor is reset because configuration rows are positioned relative to their
                // own group box.
                PosY = 20;
                // The plain configuration row is always hidden here, so PAC templates show one
                // OSDP or SiPass row at Y 20, and the group height becomes 44.
                ActivateConfig(false, !ckCreateV0.Checked);
                ActivateOSDPConfig(IsPac && !IsSiPass, !ckCreateV0.Checked);
                ActivateSiPassConfig(IsPac && IsSiPass, !ckCreateV0.Checked);
                SetHeight(gbConfigFiles, PosY);
                gbConfigFiles.Visible = IsPac;
                gbConfigFiles.Enabled = !ckCreateV0.Checked;

                #endregion
            }
            catch (Exception ex)
            {
                // Any failure, such as invalid app characters, is shown in place of the image file
                // name. Steps that ran before the failure keep their layout changes.
                lImageFileName.Text = ex.Message;
            }
        }

        #region Serialize & Deserialize

        /// <summary>
        /// Writes the fields in a fixed order that Deserialize reads back by position; add any new
        /// field at the end of both methods.
        /// </summary>
        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("VersionInformation");
            bw.WriteString(tbAppChars.Text, "AppChars");
            bw.WriteInt((int)nudVersion1.Value, "Version1");
            bw.WriteInt((int)nudVersion2.Value, "Version2");
            bw.WriteInt((int)nudVersion3.Value, "Version3");
            bw.WriteString(tbAppDesc.Text, "AppDesc");
            bw.WriteBool(ckCreateV0.Checked, "CreateV0");
            bw.WriteBool(ckImage.Checked, "CreateImage");
            bw.WriteBool(ckOSDPImage.Checked, "CreateOSDPImage");
            bw.WriteBool(ckSiPassImage.Checked, "CreateSiPassImage");
            bw.WriteBool(ckConfig.Checked, "CreateConfig");
            bw.WriteBool(ckOSDPConfig.Checked, "CreateOSDPConfig");
            bw.WriteBool(ckSiPassConfig.Checked, "CreateSiPassConfig");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            var defCreateImage = true;
            var defCreateV0 = false;
            tbAppChars.Text = br.ReadString();
            // Setting Value outside 0 to 9 throws. Each of these assignments can also raise the
            // change handlers and rerun UpdateVersionInfo.
            nudVersion1.Value = br.ReadInt();
            nudVersion2.Value = br.ReadInt();
            nudVersion3.Value = br.ReadInt();
            tbAppDesc.Text = br.ReadString();
            // The last argument is the value passed for this field when it uses its default; the
            // image check box passes true and all others pass false.
            ckCreateV0.Checked = br.ReadBool(54, defCreateV0);
            ckImage.Checked = br.ReadBool(54, defCreateImage);
            ckOSDPImage.Checked = br.ReadBool(54, false);
            ckSiPassImage.Checked = br.ReadBool(54, false);
            ckConfig.Checked = br.ReadBool(54, false);
            ckOSDPConfig.Checked = br.ReadBool(54, false);
            ckSiPassConfig.Checked = br.ReadBool(54, false);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip, so it is released only on an explicit dispose.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SheetVersionInformation));
            this.lImageFileName = new System.Windows.Forms.Label();
            this.lImage = new System.Windows.Forms.Label();
            this.lVersionDot = new System.Windows.Forms.Label();
            this.nudVersion3 = new System.Windows.Forms.NumericUpDown();
            this.nudVersion2 = new System.Windows.Forms.NumericUpDown();
            this.nudVersion1 = new System.Windows.Forms.NumericUpDown();
            this.tbAppDesc = new System.Windows.Forms.TextBox();
            this.tbAppChars = new System.Windows.Forms.TextBox();
            this.lAppDesc = new System.Windows.Forms.Label();
            this.lVersion = new System.Windows.Forms.Label();
            this.lAppChars = new System.Windows.Forms.Label();
            this.lProject = new System.Windows.Forms.Label();
            this.lProjectFileName = new System.Windows.Forms.Label();
            this.lPath = new System.Windows.Forms.Label();
            this.lProjectPath = new System.Windows.Forms.Label();
            this.lOSDPImageFileName = new System.Windows.Forms.Label();
            this.lOSDPImage = new System.Windows.Forms.Label();
            this.lOSDPConfigFileName = new System.Windows.Forms.Label();
            this.lOSDPConfig = new System.Windows.Forms.Label();
            this.lConfigFileName = new System.Windows.Forms.Label();
            this.lConfig = new System.Windows.Forms.Label();
            this.lSiPassImageFileName = new System.Windows.Forms.Label();
            this.lSiPassImage = new System.Windows.Forms.Label();
            this.lSiPassConfigFileName = new System.Windows.Forms.Label();
            this.lSiPassConfig = new System.Windows.Forms.Label();
            this.ckImage = new System.Windows.Forms.CheckBox();
            this.ckOSDPImage = new System.Windows.Forms.CheckBox();
            this.ckSiPassImage = new System.Windows.Forms.CheckBox();
            this.ckSiPassConfig = new System.Windows.Forms.CheckBox();
            this.ckOSDPConfig = new System.Windows.Forms.CheckBox();
            this.ckConfig = new System.Windows.Forms.CheckBox();
            this.ckCreateV0 = new System.Windows.Forms.CheckBox();
            this.gbVersion = new System.Windows.Forms.GroupBox();
            this.gbProject = new System.Windows.Forms.GroupBox();
            this.gbFirmwareImages = new System.Windows.Forms.GroupBox();
            this.gbConfigFiles = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudVersion3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVersion2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVersion1)).BeginInit();
            this.gbVersion.SuspendLayout();
            this.gbProject.SuspendLayout();
            this.gbFirmwareImages.SuspendLayout();
            this.gbConfigFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // lImageFileName
            // 
            this.lImageFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lImageFileName.BackColor = System.Drawing.Color.Gainsboro;
            this.lImageFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lImageFileName.Location = new System.Drawing.Point(134, 30);
            this.lImageFileName.Name = "lImageFileName";
            this.lImageFileName.Size = new System.Drawing.Size(324, 17);
            this.lImageFileName.TabIndex = 94;
            this.lImageFileName.Text = "?";
            this.lImageFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lImageFileName, resources.GetString("lImageFileName.ToolTip"));
            // 
            // lImage
            // 
            this.lImage.AutoSize = true;
            this.lImage.Location = new System.Drawing.Point(23, 33);
            this.lImage.Name = "lImage";
            this.lImage.Size = new System.Drawing.Size(84, 13);
            this.lImage.TabIndex = 93;
            this.lImage.Text = "Firmware Image:";
            this.lImage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lVersionDot
            // 
            this.lVersionDot.AutoSize = true;
            this.lVersionDot.Location = new System.Drawing.Point(356, 19);
            this.lVersionDot.Name = "lVersionDot";
            this.lVersionDot.Size = new System.Drawing.Size(10, 13);
            this.lVersionDot.TabIndex = 92;
            this.lVersionDot.Text = ".";
            this.lVersionDot.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudVersion3
            // 
            this.nudVersion3.Location = new System.Drawing.Point(418, 16);
            this.nudVersion3.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudVersion3.Name = "nudVersion3";
            this.nudVersion3.Size = new System.Drawing.Size(40, 20);
            this.nudVersion3.TabIndex = 98;
            this.nudVersion3.ValueChanged += new System.EventHandler(this.VersionInfo_TextChanged);
            // 
            // nudVersion2
            // 
            this.nudVersion2.Location = new System.Drawing.Point(372, 16);
            this.nudVersion2.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudVersion2.Name = "nudVersion2";
            this.nudVersion2.Size = new System.Drawing.Size(40, 20);
            this.nudVersion2.TabIndex = 97;
            this.nudVersion2.ValueChanged += new System.EventHandler(this.VersionInfo_TextChanged);
            // 
            // nudVersion1
            // 
            this.nudVersion1.Location = new System.Drawing.Point(310, 16);
            this.nudVersion1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudVersion1.Name = "nudVersion1";
            this.nudVersion1.Size = new System.Drawing.Size(40, 20);
            this.nudVersion1.TabIndex = 96;
            this.nudVersion1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVersion1.ValueChanged += new System.EventHandler(this.VersionInfo_TextChanged);
            // 
            // tbAppDesc
            // 
            this.tbAppDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAppDesc.Location = new System.Drawing.Point(113, 43);
            this.tbAppDesc.Name = "tbAppDesc";
            this.tbAppDesc.Size = new System.Drawing.Size(345, 20);
            this.tbAppDesc.TabIndex = 99;
            this.tbAppDesc.Text = "Test Project";
            this.tbAppDesc.TextChanged += new System.EventHandler(this.VersionInfo_TextChanged);
            // 
            // tbAppChars
            // 
            this.tbAppChars.Location = new System.Drawing.Point(113, 15);
            this.tbAppChars.Name = "tbAppChars";
            this.tbAppChars.Size = new System.Drawing.Size(79, 20);
            this.tbAppChars.TabIndex = 95;
            this.tbAppChars.Text = "TEST";
            this.tbAppChars.TextChanged += new System.EventHandler(this.VersionInfo_TextChanged);
            // 
            // lAppDesc
            // 
            this.lAppDesc.AutoSize = true;
            this.lAppDesc.Location = new System.Drawing.Point(22, 46);
            this.lAppDesc.Name = "lAppDesc";
            this.lAppDesc.Size = new System.Drawing.Size(85, 13);
            this.lAppDesc.TabIndex = 91;
            this.lAppDesc.Text = "App Description:";
            this.lAppDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.Location = new System.Drawing.Point(259, 18);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(45, 13);
            this.lVersion.TabIndex = 90;
            this.lVersion.Text = "Version:";
            this.lVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lAppChars
            // 
            this.lAppChars.AutoSize = true;
            this.lAppChars.Location = new System.Drawing.Point(24, 18);
            this.lAppChars.Name = "lAppChars";
            this.lAppChars.Size = new System.Drawing.Size(83, 13);
            this.lAppChars.TabIndex = 89;
            this.lAppChars.Text = "App Characters:";
            this.lAppChars.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lProject
            // 
            this.lProject.AutoSize = true;
            this.lProject.Location = new System.Drawing.Point(64, 42);
            this.lProject.Name = "lProject";
            this.lProject.Size = new System.Drawing.Size(43, 13);
            this.lProject.TabIndex = 102;
            this.lProject.Text = "Project:";
            this.lProject.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lProjectFileName
            // 
            this.lProjectFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lProjectFileName.BackColor = System.Drawing.Color.Gainsboro;
            this.lProjectFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lProjectFileName.Location = new System.Drawing.Point(113, 40);
            this.lProjectFileName.Name = "lProjectFileName";
            this.lProjectFileName.Size = new System.Drawing.Size(345, 17);
            this.lProjectFileName.TabIndex = 103;
            this.lProjectFileName.Text = "?";
            this.lProjectFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lPath
            // 
            this.lPath.AutoSize = true;
            this.lPath.Location = new System.Drawing.Point(39, 18);
            this.lPath.Name = "lPath";
            this.lPath.Size = new System.Drawing.Size(68, 13);
            this.lPath.TabIndex = 104;
            this.lPath.Text = "Project Path:";
            this.lPath.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lProjectPath
            // 
            this.lProjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lProjectPath.BackColor = System.Drawing.Color.Gainsboro;
            this.lProjectPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lProjectPath.Location = new System.Drawing.Point(113, 16);
            this.lProjectPath.Name = "lProjectPath";
            this.lProjectPath.Size = new System.Drawing.Size(345, 17);
            this.lProjectPath.TabIndex = 105;
            this.lProjectPath.Text = "?";
            this.lProjectPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lOSDPImageFileName
            // 
            this.lOSDPImageFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lOSDPImageFileName.BackColor = System.Drawing.Color.Gainsboro;
            this.lOSDPImageFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOSDPImageFileName.Location = new System.Drawing.Point(134, 51);
            this.lOSDPImageFileName.Name = "lOSDPImageFileName";
            this.lOSDPImageFileName.Size = new System.Drawing.Size(324, 17);
            this.lOSDPImageFileName.TabIndex = 107;
            this.lOSDPImageFileName.Text = "?";
            this.lOSDPImageFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lOSDPImageFileName, "Firmware image to be used for\r\nprogramming via OSDP.");
            this.lOSDPImageFileName.Visible = false;
            // 
            // lOSDPImage
            // 
            this.lOSDPImage.AutoSize = true;
            this.lOSDPImage.Location = new System.Drawing.Point(16, 53);
            this.lOSDPImage.Name = "lOSDPImage";
            this.lOSDPImage.Size = new System.Drawing.Size(91, 13);
            this.lOSDPImage.TabIndex = 106;
            this.lOSDPImage.Text = "Firmware (OSDP):";
            this.lOSDPImage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lOSDPImage.Visible = false;
            // 
            // lOSDPConfigFileName
            // 
            this.lOSDPConfigFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lOSDPConfigFileName.BackColor = System.Drawing.Color.Gainsboro;
            this.lOSDPConfigFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOSDPConfigFileName.Location = new System.Drawing.Point(134, 33);
            this.lOSDPConfigFileName.Name = "lOSDPConfigFileName";
            this.lOSDPConfigFileName.Size = new System.Drawing.Size(324, 17);
            this.lOSDPConfigFileName.TabIndex = 111;
            this.lOSDPConfigFileName.Text = "?";
            this.lOSDPConfigFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lOSDPConfigFileName, "Config image to be used for programming\r\na configuration via OSDP. Please note th" +
                    "at\r\nconfig image must match the version of firmware\r\ninstalled on the device. In" +
                    " other words fimr\r\n\r\n");
            this.lOSDPConfigFileName.Visible = false;
            // 
            // lOSDPConfig
            // 
            this.lOSDPConfig.AutoSize = true;
            this.lOSDPConfig.Location = new System.Drawing.Point(28, 35);
            this.lOSDPConfig.Name = "lOSDPConfig";
            this.lOSDPConfig.Size = new System.Drawing.Size(79, 13);
            this.lOSDPConfig.TabIndex = 110;
            this.lOSDPConfig.Text = "Config (OSDP):";
            this.lOSDPConfig.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lOSDPConfig.Visible = false;
            // 
            // lConfigFileName
            // 
            this.lConfigFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lConfigFileName.BackColor = System.Drawing.Color.Gainsboro;
            this.lConfigFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lConfigFileName.Location = new System.Drawing.Point(134, 13);
            this.lConfigFileName.Name = "lConfigFileName";
            this.lConfigFileName.Size = new System.Drawing.Size(324, 17);
            this.lConfigFileName.TabIndex = 109;
            this.lConfigFileName.Text = "?";
            this.lConfigFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lConfigFileName, resources.GetString("lConfigFileName.ToolTip"));
            // 
            // lConfig
            // 
            this.lConfig.AutoSize = true;
            this.lConfig.Location = new System.Drawing.Point(35, 15);
            this.lConfig.Name = "lConfig";
            this.lConfig.Size = new System.Drawing.Size(72, 13);
            this.lConfig.TabIndex = 108;
            this.lConfig.Text = "Config Image:";
            this.lConfig.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lSiPassImageFileName
            // 
            this.lSiPassImageFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lSiPassImageFileName.BackColor = System.Drawing.Color.Gainsboro;
            this.lSiPassImageFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSiPassImageFileName.Location = new System.Drawing.Point(134, 71);
            this.lSiPassImageFileName.Name = "lSiPassImageFileName";
            this.lSiPassImageFileName.Size = new System.Drawing.Size(324, 17);
            this.lSiPassImageFileName.TabIndex = 113;
            this.lSiPassImageFileName.Text = "?";
            this.lSiPassImageFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lSiPassImageFileName, "This image is needed to program a\r\nfirmware via OSDP on SiPass.");
            this.lSiPassImageFileName.Visible = false;
            // 
            // lSiPassImage
            // 
            this.lSiPassImage.AutoSize = true;
            this.lSiPassImage.Location = new System.Drawing.Point(14, 73);
            this.lSiPassImage.Name = "lSiPassImage";
            this.lSiPassImage.Size = new System.Drawing.Size(93, 13);
            this.lSiPassImage.TabIndex = 112;
            this.lSiPassImage.Text = "Firmware (SiPass):";
            this.lSiPassImage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lSiPassImage.Visible = false;
            // 
            // lSiPassConfigFileName
            // 
            this.lSiPassConfigFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lSiPassConfigFileName.BackColor = System.Drawing.Color.Gainsboro;
            this.lSiPassConfigFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSiPassConfigFileName.Location = new System.Drawing.Point(134, 53);
            this.lSiPassConfigFileName.Name = "lSiPassConfigFileName";
            this.lSiPassConfigFileName.Size = new System.Drawing.Size(324, 17);
            this.lSiPassConfigFileName.TabIndex = 116;
            this.lSiPassConfigFileName.Text = "?";
            this.lSiPassConfigFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lSiPassConfigFileName, "Config file needed to program a\r\nconfiguration via OSDP on SiPass.");
            this.lSiPassConfigFileName.Visible = false;
            // 
            // lSiPassConfig
            // 
            this.lSiPassConfig.AutoSize = true;
            this.lSiPassConfig.Location = new System.Drawing.Point(26, 55);
            this.lSiPassConfig.Name = "lSiPassConfig";
            this.lSiPassConfig.Size = new System.Drawing.Size(81, 13);
            this.lSiPassConfig.TabIndex = 115;
            this.lSiPassConfig.Text = "Config (SiPass):";
            this.lSiPassConfig.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lSiPassConfig.Visible = false;
            // 
            // ckImage
            // 
            this.ckImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckImage.AutoSize = true;
            this.ckImage.Location = new System.Drawing.Point(113, 33);
            this.ckImage.Name = "ckImage";
            this.ckImage.Size = new System.Drawing.Size(15, 14);
            this.ckImage.TabIndex = 117;
            this.toolTip.SetToolTip(this.ckImage, "Create that image");
            this.ckImage.UseVisualStyleBackColor = true;
            // 
            // ckOSDPImage
            // 
            this.ckOSDPImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckOSDPImage.AutoSize = true;
            this.ckOSDPImage.Location = new System.Drawing.Point(113, 53);
            this.ckOSDPImage.Name = "ckOSDPImage";
            this.ckOSDPImage.Size = new System.Drawing.Size(15, 14);
            this.ckOSDPImage.TabIndex = 118;
            this.toolTip.SetToolTip(this.ckOSDPImage, "Create that image");
            this.ckOSDPImage.UseVisualStyleBackColor = true;
            this.ckOSDPImage.Visible = false;
            // 
            // ckSiPassImage
            // 
            this.ckSiPassImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckSiPassImage.AutoSize = true;
            this.ckSiPassImage.Location = new System.Drawing.Point(113, 73);
            this.ckSiPassImage.Name = "ckSiPassImage";
            this.ckSiPassImage.Size = new System.Drawing.Size(15, 14);
            this.ckSiPassImage.TabIndex = 119;
            this.toolTip.SetToolTip(this.ckSiPassImage, "Create that image");
            this.ckSiPassImage.UseVisualStyleBackColor = true;
            this.ckSiPassImage.Visible = false;
            // 
            // ckSiPassConfig
            // 
            this.ckSiPassConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckSiPassConfig.AutoSize = true;
            this.ckSiPassConfig.Location = new System.Drawing.Point(113, 55);
            this.ckSiPassConfig.Name = "ckSiPassConfig";
            this.ckSiPassConfig.Size = new System.Drawing.Size(15, 14);
            this.ckSiPassConfig.TabIndex = 122;
            this.toolTip.SetToolTip(this.ckSiPassConfig, "Create that image");
            this.ckSiPassConfig.UseVisualStyleBackColor = true;
            this.ckSiPassConfig.Visible = false;
            // 
            // ckOSDPConfig
            // 
            this.ckOSDPConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckOSDPConfig.AutoSize = true;
            this.ckOSDPConfig.Location = new System.Drawing.Point(113, 35);
            this.ckOSDPConfig.Name = "ckOSDPConfig";
            this.ckOSDPConfig.Size = new System.Drawing.Size(15, 14);
            this.ckOSDPConfig.TabIndex = 121;
            this.toolTip.SetToolTip(this.ckOSDPConfig, "Create that image");
            this.ckOSDPConfig.UseVisualStyleBackColor = true;
            this.ckOSDPConfig.Visible = false;
            // 
            // ckConfig
            // 
            this.ckConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckConfig.AutoSize = true;
            this.ckConfig.Location = new System.Drawing.Point(113, 15);
            this.ckConfig.Name = "ckConfig";
            this.ckConfig.Size = new System.Drawing.Size(15, 14);
            this.ckConfig.TabIndex = 120;
            this.toolTip.SetToolTip(this.ckConfig, "Create that image");
            this.ckConfig.UseVisualStyleBackColor = true;
            // 
            // ckCreateV0
            // 
            this.ckCreateV0.AutoSize = true;
            this.ckCreateV0.Location = new System.Drawing.Point(113, 13);
            this.ckCreateV0.Name = "ckCreateV0";
            this.ckCreateV0.Size = new System.Drawing.Size(235, 17);
            this.ckCreateV0.TabIndex = 124;
            this.ckCreateV0.Text = "Create OSDP image for firmware before 5.06";
            this.toolTip.SetToolTip(this.ckCreateV0, resources.GetString("ckCreateV0.ToolTip"));
            this.ckCreateV0.UseVisualStyleBackColor = true;
            this.ckCreateV0.Visible = false;
            this.ckCreateV0.CheckedChanged += new System.EventHandler(this.ckCreateV1_CheckedChanged);
            // 
            // gbVersion
            // 
            this.gbVersion.Controls.Add(this.tbAppDesc);
            this.gbVersion.Controls.Add(this.lAppChars);
            this.gbVersion.Controls.Add(this.lVersion);
            this.gbVersion.Controls.Add(this.lAppDesc);
            this.gbVersion.Controls.Add(this.tbAppChars);
            this.gbVersion.Controls.Add(this.nudVersion1);
            this.gbVersion.Controls.Add(this.nudVersion2);
            this.gbVersion.Controls.Add(this.nudVersion3);
            this.gbVersion.Controls.Add(this.lVersionDot);
            this.gbVersion.Location = new System.Drawing.Point(5, 2);
            this.gbVersion.Name = "gbVersion";
            this.gbVersion.Size = new System.Drawing.Size(472, 76);
            this.gbVersion.TabIndex = 126;
            this.gbVersion.TabStop = false;
            this.gbVersion.Text = "Version";
            // 
            // gbProject
            // 
            this.gbProject.Controls.Add(this.lProjectPath);
            this.gbProject.Controls.Add(this.lProject);
            this.gbProject.Controls.Add(this.lProjectFileName);
            this.gbProject.Controls.Add(this.lPath);
            this.gbProject.Location = new System.Drawing.Point(5, 85);
            this.gbProject.Name = "gbProject";
            this.gbProject.Size = new System.Drawing.Size(472, 71);
            this.gbProject.TabIndex = 127;
            this.gbProject.TabStop = false;
            this.gbProject.Text = "Project";
            // 
            // gbFirmwareImages
            // 
            this.gbFirmwareImages.Controls.Add(this.lImageFileName);
            this.gbFirmwareImages.Controls.Add(this.lImage);
            this.gbFirmwareImages.Controls.Add(this.lOSDPImage);
            this.gbFirmwareImages.Controls.Add(this.lOSDPImageFileName);
            this.gbFirmwareImages.Controls.Add(this.ckCreateV0);
            this.gbFirmwareImages.Controls.Add(this.lSiPassImage);
            this.gbFirmwareImages.Controls.Add(this.lSiPassImageFileName);
            this.gbFirmwareImages.Controls.Add(this.ckImage);
            this.gbFirmwareImages.Controls.Add(this.ckOSDPImage);
            this.gbFirmwareImages.Controls.Add(this.ckSiPassImage);
            this.gbFirmwareImages.Location = new System.Drawing.Point(5, 162);
            this.gbFirmwareImages.Name = "gbFirmwareImages";
            this.gbFirmwareImages.Size = new System.Drawing.Size(472, 93);
            this.gbFirmwareImages.TabIndex = 128;
            this.gbFirmwareImages.TabStop = false;
            this.gbFirmwareImages.Text = "Firmware Images";
            // 
            // gbConfigFiles
            // 
            this.gbConfigFiles.Controls.Add(this.lConfigFileName);
            this.gbConfigFiles.Controls.Add(this.lConfig);
            this.gbConfigFiles.Controls.Add(this.lOSDPConfig);
            this.gbConfigFiles.Controls.Add(this.lOSDPConfigFileName);
            this.gbConfigFiles.Controls.Add(this.ckSiPassConfig);
            this.gbConfigFiles.Controls.Add(this.lSiPassConfig);
            this.gbConfigFiles.Controls.Add(this.ckOSDPConfig);
            this.gbConfigFiles.Controls.Add(this.lSiPassConfigFileName);
            this.gbConfigFiles.Controls.Add(this.ckConfig);
            this.gbConfigFiles.Location = new System.Drawing.Point(5, 261);
            this.gbConfigFiles.Name = "gbConfigFiles";
            this.gbConfigFiles.Size = new System.Drawing.Size(472, 74);
            this.gbConfigFiles.TabIndex = 129;
            this.gbConfigFiles.TabStop = false;
            this.gbConfigFiles.Text = "Configuration Files";
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(139, 342);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 13);
            this.label1.TabIndex = 130;
            this.label1.Text = "Actual layout is calculated during runtime!";
            this.label1.Visible = false;
            // 
            // SheetVersionInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbConfigFiles);
            this.Controls.Add(this.gbFirmwareImages);
            this.Controls.Add(this.gbProject);
            this.Controls.Add(this.gbVersion);
            this.Name = "SheetVersionInformation";
            this.Size = new System.Drawing.Size(480, 363);
            ((System.ComponentModel.ISupportInitialize)(this.nudVersion3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVersion2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVersion1)).EndInit();
            this.gbVersion.ResumeLayout(false);
            this.gbVersion.PerformLayout();
            this.gbProject.ResumeLayout(false);
            this.gbProject.PerformLayout();
            this.gbFirmwareImages.ResumeLayout(false);
            this.gbFirmwareImages.PerformLayout();
            this.gbConfigFiles.ResumeLayout(false);
            this.gbConfigFiles.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
