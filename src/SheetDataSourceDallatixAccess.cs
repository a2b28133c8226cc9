/*
 * Configures a card data source that holds one key package, pasted from the clipboard as
 * hexadecimal text, and turns that package into generated C source. The paste and delete buttons
 * change KeyPackage, log the outcome to the project log and refresh the status label.
 * GenerateVariables declares a per-node byte array from the package. GenerateSetParameter and
 * GenerateRequest emit code that refers to that array by the same Type{n}KeyPackage name, so they
 * need that declaration in the same output. Serialize and Deserialize store the package after the
 * UID bit count, guarded by an installed flag.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceDallatixAccess : UserControl, ITagDataReader
    {
        FormProject fProject;
        /// <summary>
        /// Null means no package is installed; GenerateVariables, GenerateRequest, Serialize and
        /// the status label all treat it that way.
        /// </summary>
        byte[] KeyPackage;

        public SheetDataSourceDallatixAccess(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();
            this.fProject = fProject;
            KeyPackage = null;
            UpdateStatus();
        }

        private void UpdateStatus()
        {
            lKeyStatus.Text = KeyPackage != null ? "Ok, a key package is installed." : "There is no key package installed.";
        }

        private void btPasteKeyPackage_Click(object sender, EventArgs e)
        {
            try
            {
                // An installed package must be deleted first, so a paste never replaces it
                // silently.
                if (KeyPackage != null)
                {
                    throw new ApplicationException("Please delete already installed key package first.");
                }
                string PastedText = Clipboard.GetText();
                if (PastedText.Length == 0)
                {
                    throw new ApplicationException("No data found.");
                }
                // Each byte takes two hex characters, so an odd count such as 3 is rejected before
                // conversion.
                if ((PastedText.Length % 2) != 0)
                {
                    throw new ApplicationException("A key package must contain a multiple of two hexadecimal characters.");
                }
                KeyPackage = Tools.ConvTwoHexCharsPerByteToBytes(PastedText);
                // The conversion yields null for text that isn't pure hex; KeyPackage then stays
                // null and the label keeps showing that no package is installed.
                if (KeyPackage == null)
                {
                    throw new ApplicationException("A key package must consist of hexadecimal characters w/o spaces.");
                }
                fProject.Log.WriteLine("Key package has been installed successfully.");
            }
            catch (Exception ex)
            {
                fProject.Log.WriteLine("No valid key package found. " + ex.Message);
            }
            finally
            {
                UpdateStatus();
            }
        }

        private void btDeleteKeyPackage_Click(object sender, EventArgs e)
        {
            try
            {
                if (KeyPackage == null)
                {
					throw new ApplicationException("There is nothing to delete.");
                }
                DialogResult DlgRes = MessageBox.Show("Do you really want to delete the currently installed key package?", "Question", MessageBoxButtons.YesNo);
                // Cancelling is routed through the catch block, so the log records it and the
                // package is left in place.
                if (DlgRes != DialogResult.Yes)
                {
					throw new ApplicationException("Deleting key package was canceled by the user.");
                }
                KeyPackage = null;
				fProject.Log.WriteLine("The key package has been deleted.");
            }
            catch (Exception ex)
            {
                fProject.Log.WriteLine(ex.Message);
            }
            finally
            {
                UpdateStatus();
            }
        }

        public int GetUIDBitCount()
        {
            return 256;
        }

        public void SetUIDBitCount(int BitCount)
        {
        }

        public string GetDescription()
        {
            return string.Format("File Data");
        }

        public int GetDataBitCount()
        {
            return 128;
        }

        public string GetLFMask()
        {
            return null;
        }

        public string GetHFMask1()
        {
            return null;
        }

        public string GetHFMask2()
        {
            return null;
        }

        public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
            // Without a package no array can be declared, so generation stops with an exception.
            if (KeyPackage == null)
            {
                throw new ApplicationException("DALLATIX Access: There is no key package installed.");
			}
            // Generated names are one-based: NodeIndex 0 with a 16-byte package gives const byte
            // Type1KeyPackage[16] = { ... }; the doubled braces in the format emit literal braces.
            sw.WriteLine(string.Format("const byte Type{0}KeyPackage[{1}] = {{ {2} }};", NodeIndex+1, KeyPackage.Length, Tools.ConvBytesToCHexString(KeyPackage)));
        }

        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
            // Passes the array declared by GenerateVariables and its size to the generated init
            // call, so the name must match that declaration.
            sw.WriteLine(string.Format("    DallatixAccess_Init(Type{0}KeyPackage, sizeof(Type{1}KeyPackage));", NodeIndex+1,NodeIndex+1));
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
			if (KeyPackage == null)
            {
				throw new ApplicationException("DALLATIX Access: There is no key package installed.");
            }
            sw.WriteLine("    int CardDataByteCnt;");
            // The generated code returns false when the read fails, and otherwise converts the
            // byte count to bits; for example, 16 bytes give CardDataBitCnt 128.
            sw.WriteLine(string.Format("    if (!DallatixAccess_ReadCardData(Type{0}KeyPackage, sizeof(Type{1}KeyPackage),CardData, &CardDataByteCnt, sizeof(CardData)))", NodeIndex + 1,NodeIndex+1));
            sw.WriteLine("        return false;");
            sw.WriteLine("    CardDataBitCnt = CardDataByteCnt * 8;");
        }

        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
        {
        }

        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("DallatixAccess");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            // The flag tells Deserialize whether a length and bytes follow. The order int, bool,
            // length, bytes must match what Deserialize reads.
            bool KeyPackageInstalled = KeyPackage != null;
			bw.WriteBool(KeyPackageInstalled, "KeyPackageInstalled");
            if (KeyPackageInstalled)
            {
                bw.WriteInt(KeyPackage.Length, "KeyPackageLength");
                bw.WriteBytes(KeyPackage, "KeyPackage");
            }
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            // Reading the stored bit count keeps the reader aligned; SetUIDBitCount ignores the
            // value because this source reports a fixed 256.
            SetUIDBitCount(br.ReadInt());
            KeyPackage = null;
            // Files with a version below 50 hold no key package fields, so KeyPackage stays null
            // for them.
            if (br.FileVersion >= 50)
            {
                bool KeyPackageInstalled = br.ReadBool();
                if (KeyPackageInstalled)
                {
                    int KeyPackageLength = br.ReadInt();
					KeyPackage = br.ReadBytes(KeyPackageLength);
                }
            }
            UpdateStatus();
        }
    }
}
