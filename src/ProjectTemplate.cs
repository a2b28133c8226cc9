/*
 * Holds a firmware project template: one or more firmware images plus one app source file, each
 * kept as a name and its raw bytes. A template is filled in one of three ways: from disk files
 * through LoadImages and LoadAppSource, from a standalone template file through LoadFromFile, or
 * from a project stream through Deserialize. SaveToFile and Serialize write the matching layouts
 * back. The non-default constructors, LoadFromFile and Deserialize all finish by rebuilding
 * TemplateDescription from the first image's name and the app source's name, so badly named files
 * throw ApplicationException. Format version numbers decide which fields older streams carry.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class ProjectTemplate
    {
        /// <summary>
        /// First value of a template file; LoadFromFile rejects any file that does not begin with
        /// it.
        /// </summary>
        public const uint FileMagic = 0xD5D6D131;
        /// <summary>
        /// The format version SaveToFile always writes, and the highest one LoadFromFile accepts.
        /// </summary>
        public const uint WriteFileVersion = 10;

        /// <summary>
        /// Stored as its int value in both layouts. Values 5 and 14 have no name, so the checking
        /// constructor rejects them. The alias names share the values of the names they equal, so
        /// GetCustomTypeName gives them the same labels.
        /// </summary>
        public enum CustomTypes
        {
            STANDARD = 0,
            SAFECOM = 1,
            KOMI_CCID = 2,
            LEXMARK_CCID = 3,
            NTWARE_CMFP = 4,
            OTIS_SUPRA = 6,
            NTWARE_KEYBOARD = 7,
            KYOCERA = 8,
            LEXMARK_KEYBOARD = 9,
            TOSHIBA = 10,
            PAC = 11,
            KOMI_KEYBOARD = 12,
            XEROX = 13,
            PRIMION = 15,
            RINGDALE = 16,
            OTIS_IBEACON = 17,
            // Names from another version: three types of their own, then other names of types
            // above.
            SOLRENO = 18,
            OBREFEN = 19,
            FENREVO = 20,
            TELMERIO_IBEACON = OTIS_IBEACON,
            MISABEX = PRIMION,
            FENRIVO_CMFP = NTWARE_CMFP,
            FENRIVO_KEYBOARD = NTWARE_KEYBOARD,
        }

        /// <summary>
        /// One firmware image: its file name without directory, and its full contents.
        /// </summary>
        public class Image
        {
            public string FileName;
            public byte[] Data;

            public Image(string PathFileName)
            {
                this.FileName = Path.GetFileName(PathFileName);
                // Tools.ReadFile is called with a size argument of 16777216 (16 MiB).
                this.Data = Tools.ReadFile(PathFileName, 16777216);
            }

            /// <summary>
            /// Reads the per-image layout that SaveToFile and Serialize write: a name string, an
            /// int length, then that many bytes.
            /// </summary>
            public Image(ByteStreamReader br)
            {
                this.FileName = br.ReadString();
                this.Data = br.ReadBytes(br.ReadInt());
            }
        }

        /// <summary>
        /// Version of the last file read by LoadFromFile; no other path sets it.
        /// </summary>
        public uint ReadFileVersion;
        public CustomTypes CustomType;
        public string TemplateFileName;
        public string TemplateDescription;
        public Image[] Images;
        public string ImageDescription;
        public string AppSourceFileName;
        public string AppSourceDescription;
        public byte[] AppSourceData;

        public ProjectTemplate(String PathFileName)
        {
            this.LoadFromFile(PathFileName);
        }

        /// <summary>
        /// Deserialize passes this reader to the Image constructor, so ProjectReader has to be
        /// usable as a ByteStreamReader.
        /// </summary>
        public ProjectTemplate(ProjectReader br)
        {
            this.Deserialize(br);
        }

        /// <summary>
        /// Leaves every other field null, so ToString returns null until a load fills
        /// TemplateDescription.
        /// </summary>
        public ProjectTemplate()
        {
            this.CustomType = CustomTypes.STANDARD;
        }

        public ProjectTemplate(CustomTypes CustomType, string[] ImagePathFileNames, string AppSourcePathFileName)
        {
            // Enum.IsDefined rejects raw values that have no name, such as (CustomTypes)5. Alias
            // names pass because their values are defined.
            if (!Enum.IsDefined(typeof(CustomTypes), CustomType))
            {
                throw new ApplicationException("Invalid custom type");
            }

            this.CustomType = CustomType;

            // Both files must be loaded before CalcTemplateDescription runs, because it parses
            // both of their names.
            this.LoadImages(ImagePathFileNames);
            this.LoadAppSource(AppSourcePathFileName);
            this.TemplateDescription = this.CalcTemplateDescription();
        }

        /// <summary>
        /// Reads, in order: magic, version, encrypted flag, custom type (version 2 on), and image
        /// count (version 10 on, otherwise exactly one image). Then come the images, followed by
        /// the app source name, length and bytes.
        /// </summary>
        public void LoadFromFile(String PathFileName)
        {
            FileStream fs = new FileStream(PathFileName, FileMode.Open);
            ByteStreamReader br = new ByteStreamReader(fs);
            if (br.ReadUInt() != FileMagic)
            {
                throw new ApplicationException("Invalid file");
            }
            this.ReadFileVersion = br.ReadUInt();
            if (this.ReadFileVersion > WriteFileVersion)
            {
                throw new ApplicationException("Unsupported file version");
            }
            // A set encrypted flag is rejected; SaveToFile always writes false here.
            if (br.ReadBool())
            {
                throw new ApplicationException("File format is not supported");
            }
            if (this.ReadFileVersion >= 2)
            {
                this.CustomType = (CustomTypes)br.ReadInt();
            }
            else
            {
                this.CustomType = CustomTypes.STANDARD;
            }
            if (this.ReadFileVersion >= WriteFileVersion)
            {
                this.Images = new Image[br.ReadInt()];
            }
            else
            {
                this.Images = new Image[1];
            }
            for (int i = 0; i < this.Images.Length; i++)
            {
                this.Images[i] = new Image(br);
            }
            this.AppSourceFileName = br.ReadString();
            this.AppSourceData = br.ReadBytes(br.ReadInt());
            // Files of version 4 or older carry one bool and thirteen ints after the app source.
            // They are read only to move past them, and their values are dropped.
            if ((this.ReadFileVersion <= 4))
            {
                br.ReadBool();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
            }
            fs.Close();
            // Only TemplateDescription is rebuilt here; ImageDescription and AppSourceDescription
            // keep whatever they held before.
            this.TemplateDescription = this.CalcTemplateDescription();
        }

        /// <summary>
        /// Writes the current version-10 layout, so the image count is always present and
        /// LoadFromFile reads everything back in the same order. TemplateFileName and the
        /// description strings are not stored.
        /// </summary>
        public void SaveToFile(String PathFileName)
        {
            FileStream fs = new FileStream(PathFileName, FileMode.Create);
            ByteStreamWriter bw = new ByteStreamWriter(fs);
            bw.WriteUInt(FileMagic, "FileMagic");
            bw.WriteUInt(WriteFileVersion, "FileVersion");
            bw.WriteBool(false, "Encrypted");
            bw.WriteInt((int)this.CustomType, "CustomType");
            bw.WriteInt(this.Images.Length, "NumberOfImages");
            for (int i = 0; i < this.Images.Length; i++)
            {
                bw.WriteString(this.Images[i].FileName, "FileName");
                bw.WriteInt(this.Images[i].Data.Length, "Length");
                bw.WriteBytes(this.Images[i].Data, "Data");
            }
            bw.WriteString(this.AppSourceFileName, "AppSourceFileName");
            bw.WriteInt(this.AppSourceData.Length, "Length");
            bw.WriteBytes(this.AppSourceData, "Data");
            fs.Close();
        }

        /// <summary>
        /// Uses the same field order as SaveToFile, minus magic, version and encrypted flag,
        /// wrapped in a "Template" structure. Custom type and image count are always written here,
        /// but Deserialize reads them only from project versions 11 and 28 on.
        /// </summary>
        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("Template");
            bw.WriteInt((int)this.CustomType, "CustomType");
            bw.WriteInt(this.Images.Length, "Images.Length");
            for (int i = 0; i < this.Images.Length; i++)
            {
                bw.WriteString(this.Images[i].FileName, "FileName");
                bw.WriteInt(this.Images[i].Data.Length, "Length");
                bw.WriteBytes(this.Images[i].Data, "Data");
            }
            bw.WriteString(this.AppSourceFileName, "AppSourceFileName");
            bw.WriteInt(this.AppSourceData.Length, "Length");
            bw.WriteBytes(this.AppSourceData, "Data");
            bw.AscendStructure();
        }

        /// <summary>
        /// br.FileVersion is the project stream's version, a numbering separate from the template
        /// file's WriteFileVersion. Below version 11 the type defaults to STANDARD, and below 28
        /// exactly one image is read.
        /// </summary>
        public void Deserialize(ProjectReader br)
        {
            if (br.FileVersion >= 11)
            {
                this.CustomType = (CustomTypes)br.ReadInt();
            }
            else
            {
                this.CustomType = CustomTypes.STANDARD;
            }
            if (br.FileVersion >= 28)
            {
                this.Images = new Image[br.ReadInt()];
            }
            else
            {
                this.Images = new Image[1];
            }
            for (int i = 0; i < this.Images.Length; i++)
            {
                this.Images[i] = new Image(br);
            }
            this.AppSourceFileName = br.ReadString();
            this.AppSourceData = br.ReadBytes(br.ReadInt());
            // Project versions 9 to 16 carry the same trailing bool and thirteen ints as old
            // template files. They are read and discarded to keep the stream aligned.
            if ((br.FileVersion >= 9) && (br.FileVersion <= 16))
            {
                br.ReadBool();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
                br.ReadInt();
            }
            this.TemplateDescription = this.CalcTemplateDescription();
        }

        /// <summary>
        /// Images keep the array order, and the first one alone decides the description. An empty
        /// array leaves Images empty and then throws from CalcImageDescription.
        /// </summary>
        public void LoadImages(string[] PathFileNames)
        {
            this.Images = new Image[PathFileNames.Length];
            for (int i = 0; i < this.Images.Length; i++)
            {
                this.Images[i] = new Image(PathFileNames[i]);
            }
            this.ImageDescription = this.CalcImageDescription(this.Images);
        }

        /// <summary>
        /// Unlike Image, this stores the full path as AppSourceFileName. The description is
        /// computed first, so a badly formed name throws before the file is read.
        /// </summary>
        public void LoadAppSource(string PathFileName)
        {
            this.AppSourceFileName = PathFileName;
            this.AppSourceDescription = CalcAppSourceDescription(this.AppSourceFileName);
            this.AppSourceData = Tools.ReadFile(PathFileName, 16777216);
        }

        public override string ToString()
        {
            return this.TemplateDescription;
        }

        /// <summary>
        /// Joins both parts, giving for example "Core Keyboard V3.12, App V1.23".
        /// </summary>
        private string CalcTemplateDescription()
        {
            return (CalcImageDescription(this.Images) + ", App " + CalcAppSourceDescription(this.AppSourceFileName));
        }

        /// <summary>
        /// Maps each named value to a fixed label; aliases share those values and so get the same
        /// label. SOLRENO, OBREFEN, FENREVO and unnamed values give "Unknown".
        /// </summary>
        private string GetCustomTypeName(CustomTypes CustomType)
        {
            switch (CustomType)
            {
                case CustomTypes.STANDARD:
                    return "STANDARD";
                case CustomTypes.SAFECOM:
                    return "SAFECOM";
                case CustomTypes.KOMI_CCID:
                    return "KONICAMINOLTA/CCID";
                case CustomTypes.LEXMARK_CCID:
                    return "LEXMARK/CCID";
                case CustomTypes.NTWARE_CMFP:
                    return "NTWARE/CMFP";
                case CustomTypes.OTIS_SUPRA:
                    return "OTIS/SUPRA";
                case CustomTypes.NTWARE_KEYBOARD:
                    return "NTWARE/KEYBOARD";
                case CustomTypes.KYOCERA:
                    return "KYOCERA";
                case CustomTypes.LEXMARK_KEYBOARD:
                    return "LEXMARK/KEYBOARD";
                case CustomTypes.TOSHIBA:
                    return "TOSHIBA";
                case CustomTypes.PAC:
                    return "PAC";
                case CustomTypes.KOMI_KEYBOARD:
                    return "KONICAMINOLTA/KEYBOARD";
                case CustomTypes.XEROX:
                    return "XEROX";
                case CustomTypes.PRIMION:
                    return "PRIMION";
                case CustomTypes.RINGDALE:
                    return "RINGDALE";
                case CustomTypes.OTIS_IBEACON:
                    return "OTIS/IBEACON";

            }
            return "Unknown";
        }

        /// <summary>
        /// Looks at the second underscore-separated part of the name. Five characters mean 'C'; six
        /// characters return the first one when it is C, M, N or x. For "TWN4_MKx312.bix" the part
        /// is "MKx312", giving 'M'. Unlike CalcImageDescription, the remaining characters are not
        /// checked.
        /// </summary>
        public static char GetHardwareChar(String TemplateFileName)
        {
            string[] FileNameParts = Path.GetFileNameWithoutExtension(TemplateFileName).Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            if (FileNameParts.Length < 2)
            {
                throw new ApplicationException("invalid file name (1)");
            }

            if ((FileNameParts[0] != "TWN4") && (FileNameParts[0] != "TWN4L") && (FileNameParts[0] != "TWN4C") && (FileNameParts[0] != "TWN4N"))
            {
                throw new ApplicationException("invalid file name (2)");
            }

            string FileNameVersionSection = FileNameParts[1];

            if (FileNameVersionSection.Length == 5)
            {
                return 'C';
            }

            if (FileNameVersionSection.Length == 6)
            {
                switch (FileNameVersionSection[0])
                {
                    case 'C':
                        return 'C';
                    case 'M':
                        return 'M';
                    case 'N':
                        return 'N';
                    case 'x':
                        return 'x';
                }
            }

            throw new ApplicationException("invalid file name (3)");
        }

        /// <summary>
        /// Parses the first image's name as prefix_section. A five-character section is a
        /// custom-type letter, 'x' and three digits; a six-character section has a hardware letter
        /// in front, which is removed before the checks. "TWN4L_MKx412.bix" gives prefix "Lite ",
        /// hardware Mini, section "Kx412" and custom type K, returning "Lite Mini Keyboard V4.12".
        /// </summary>
        private string CalcImageDescription(Image[] Images)
        {
            if (Images == null)
            {
                throw new ApplicationException("no images available");
            }

            if (Images.Length == 0)
            {
                throw new ApplicationException("no image available");
            }

            string[] FileNameParts = Path.GetFileNameWithoutExtension(Images[0].FileName).Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            if (FileNameParts.Length < 2)
            {
                throw new ApplicationException("invalid file name (1)");
            }

            if ((FileNameParts[0] != "TWN4") && (FileNameParts[0] != "TWN4L") && (FileNameParts[0] != "TWN4C") && (FileNameParts[0] != "TWN4N"))
            {
                throw new ApplicationException("invalid file name (2)");
            }

            string FileNameVersionSection = FileNameParts[1];
            string HardwareVersion = "Unknown";

            if (FileNameVersionSection.Length == 5)
            {
                HardwareVersion = "Core";
            }
            else if (FileNameVersionSection.Length == 6)
            {
                // With more than one image the hardware letter is ignored and "Multi" is reported.
                // A single image with 'x' or another unlisted letter stays "Unknown".
                if (Images.Length > 1)
                {
                    HardwareVersion = "Multi";
                }
                else
                {
                    switch (FileNameVersionSection[0])
                    {
                        case 'C':
                            HardwareVersion = "Core";
                            break;
                        case 'M':
                            HardwareVersion = "Mini";
                            break;
                        case 'N':
                            HardwareVersion = "Nano";
                            break;
                    }
                }
                FileNameVersionSection = FileNameVersionSection.Substring(1);
            }
            else
            {
                throw new ApplicationException("invalid file name (3)");
            }

            // The section now has exactly five characters, so indexes 1 to 4 exist.
            if ((FileNameVersionSection[1] != 'x') || (!Char.IsDigit(FileNameVersionSection[2])) || (!Char.IsDigit(FileNameVersionSection[3])) || (!Char.IsDigit(FileNameVersionSection[4])))
            {
                throw new ApplicationException("invalid file name (4)");
            }

            // Length - 5 picks the character right after the optional hardware letter, the same
            // one as FileNameVersionSection[0] after trimming.
            char CustomType = FileNameParts[1][FileNameParts[1].Length - 5];
            string CustomTypeName = "Unknown";

            switch (CustomType)
            {
                case 'A':
                    CustomTypeName = "Reserved";
                    break;
                case 'B':
                    CustomTypeName = "Reserved";
                    break;
                case 'C':
                    CustomTypeName = "CDC";
                    break;
                case 'D':
                    CustomTypeName = "Delta";
                    break;
                case 'E':
                    CustomTypeName = "Epsilon";
                    break;
                case 'F':
                    CustomTypeName = "FTDI";
                    break;
                case 'G':
                    CustomTypeName = "Gamma";
                    break;
                case 'H':
                    CustomTypeName = "HID Reports";
                    break;
                case 'I':
                    CustomTypeName = "CCID_HID";
                    break;
                case 'J':
                    CustomTypeName = "CCID_CDC";
                    break;
                case 'K':
                    CustomTypeName = "Keyboard";
                    break;
                case 'L':
                    CustomTypeName = "Reserved";
                    break;
                case 'M':
                    CustomTypeName = "CMFP";
                    break;
                case 'N':
                    CustomTypeName = "Reserved";
                    break;
                case 'O':
                    CustomTypeName = "Reserved";
                    break;
                case 'P':
                    CustomTypeName = "CCID";
                    break;
                case 'Q':
                    CustomTypeName = "Reserved";
                    break;
                case 'R':
                    CustomTypeName = "Ringdale";
                    break;
                case 'S':
                    CustomTypeName = "Safecom";
                    break;
                case 'T':
                    CustomTypeName = "Toshiba";
                    break;
                case 'U':
                    CustomTypeName = "Reserved";
                    break;
                case 'V':
                    CustomTypeName = "Reserved";
                    break;
                case 'W':
                    CustomTypeName = "Omega";
                    break;
                case 'X':
                    CustomTypeName = "Alpha";
                    break;
                case 'Y':
                    CustomTypeName = "CCID_KBD";
                    break;
                case 'Z':
                    CustomTypeName = "Zeta";
                    break;
            }

            string ImageTypeName = null;
            switch (FileNameParts[0])
            {
                case "TWN4":
                    ImageTypeName = "";
                    break;
                case "TWN4L":
                    ImageTypeName = "Lite";
                    break;
                case "TWN4C":
                    ImageTypeName = "Config";
                    break;
                case "TWN4N":
                    ImageTypeName = "Encrypted NT-ware";
                    break;
            }
            if (ImageTypeName == null)
            {
                throw new ApplicationException("invalid file name (5)");
            }

            // Only a non-empty prefix gets a separating space, so plain TWN4 images start directly
            // with the hardware name.
            if (ImageTypeName != "")
            {
                ImageTypeName = ImageTypeName + " ";
            }

            // The three digits become major.minor: 4, 1 and 2 give "V4.12".
            return (ImageTypeName + HardwareVersion + " " + CustomTypeName + " V" + FileNameVersionSection[2] + "." + FileNameVersionSection[3] + FileNameVersionSection[4]);
        }

        /// <summary>
        /// Expects App_&lt;section&gt;[_extra...]. The section must be 4 to 7 characters whose last
        /// three are digits, and any further parts are joined with spaces before the version.
        /// "App_Std123_Foo_Bar.bix" gives "Foo Bar V1.23".
        /// </summary>
        private string CalcAppSourceDescription(string AppSourceFileName)
        {
            string[] FileNameParts = Path.GetFileNameWithoutExtension(AppSourceFileName).Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            if (FileNameParts.Length < 2)
            {
                throw new ApplicationException("invalid file name (6)");
            }

            if (FileNameParts[0] != "App")
            {
                throw new ApplicationException("invalid file name (7)");
            }

            string FileNameVersionSection = FileNameParts[1];

            if ((FileNameVersionSection.Length < 4) || (FileNameVersionSection.Length > 7))
            {
                throw new ApplicationException("invalid file name (8)");
            }

            string FileNameVersionPart = FileNameVersionSection.Substring(FileNameVersionSection.Length - 3, 3);

            if ((!Char.IsDigit(FileNameVersionPart[0])) || (!Char.IsDigit(FileNameVersionPart[1])) || (!Char.IsDigit(FileNameVersionPart[2])))
            {
                throw new ApplicationException("invalid file name (9)");
            }

            String FirmwareCustomString = "";
            for (int i = 2; i < FileNameParts.Length; i++)
            {
                FirmwareCustomString = FirmwareCustomString + FileNameParts[i] + " ";
            }

            return FirmwareCustomString + "V" + FileNameVersionPart[0] + "." + FileNameVersionPart[1] + FileNameVersionPart[2];
        }
    }
}
