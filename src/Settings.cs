/*
 * Holds the program-wide settings and the external build toolchain that turns an app source into
 * TWN4 images. Load fills the static fields at start-up and creates a TBuildEnvironment. Each
 * nested TTool in that environment wraps one command-line program. A tool's Execute fills that
 * tool's argument template and hands the finished command to ExecuteLo, and all tools of one
 * environment share one ExecuteLock. String lists and two option flags are read from the registry
 * below CommonSettings.RegRootKey, and DoSettings lets the user change the port and build flags in
 * a dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Dallatix.AppBlaster
{
    public class Settings
    {
        /// <summary>
        /// Number of registry values, named "0" to "3", that ReadStringList reads for one list;
        /// anything stored at higher indexes is never read back.
        /// </summary>
        public const int RECENTLY_COUNT = 4;

        public const int BLEWaitTimeAfterHardReset = 5000;
        public const int BLEWaitTimeAfterSoftReset = 1000;

        /// <summary>
        /// Tool paths and one tool object per build step, all rooted at the folder the application
        /// started from.
        /// </summary>
        public class TBuildEnvironment
        {
            /// <summary>
            /// Base for one external program: a fixed executable path plus an argument template
            /// whose %NAME% placeholders the subclass's Execute replaces with string.Replace. A
            /// placeholder that is not replaced stays in the command line as literal text.
            /// </summary>
            public class TTool
            {
                public TBuildEnvironment BuildEnvironment;
                public string ExecutablePath;
                public string ArgsTemplate;

                public TTool(TBuildEnvironment BuildEnvironment, string ExecutablePath, string ArgsTemplate)
                {
                    this.BuildEnvironment = BuildEnvironment;
                    // Resolved once, here, so ToolPath must already be set when a tool is built;
                    // the compiler's argument template instead gets %TOOLPATH% filled in each time
                    // it runs.
                    this.ExecutablePath = ExecutablePath.Replace("%TOOLPATH%", BuildEnvironment.ToolPath);
                    this.ArgsTemplate = ArgsTemplate;
                }

                public bool ToolExists()
                {
                    return File.Exists(ExecutablePath);
                }

                /// <summary>
                /// Runs one command and returns only after the process has ended. It throws if
                /// another tool of the same environment is still running, and throws with the exit
                /// code when that code is not zero. The lock is released on both the success and
                /// the exception path, so a failed step does not block the next build. Standard
                /// output goes to the log as it arrives.
                /// </summary>
                public void ExecuteLo(Form Parent, Logger Log, string WorkPath, string FileName, string Arguments)
                {
                    if (BuildEnvironment.ExecuteLock) throw new ApplicationException("Process has already been started!");

                    try
                    {
                        BuildEnvironment.ExecuteLock = true;
                        // The executable is quoted so that a path with spaces stays one token;
                        // arguments are passed as given, so each Execute must quote its own file
                        // names.
                        FileName = "\"" + FileName + "\"";
                        // ShowCommandLine is the static Settings flag that DoSettings changes.
                        if (ShowCommandLine)
                        {
                            Log.WriteLine("    " + FileName + " " + Arguments);
                        }

                        ProcessCaller ProcessCaller = new ProcessCaller(Parent);
                        ProcessCaller.FileName = FileName;
                        ProcessCaller.Arguments = Arguments;
                        ProcessCaller.WorkingDirectory = WorkPath;
                        ProcessCaller.StdOutReceived += delegate (object sender, DataReceivedEventArgs e)
                        {
                            Log.Write(e.Text);
                        };
                        ProcessCaller.Completed += delegate (object sender, EventArgs e)
                        {
                        };
                        ProcessCaller.Failed += delegate (object sender, ThreadExceptionEventArgs e)
                        {
                            Log.WriteLine(e.Exception.Message);
                        };

                        ProcessCaller.Start();

                        while (!ProcessCaller.IsDone)
                        {
                            // On the window's own thread this is a busy wait that pumps its
                            // messages until the process finishes; any handler run by DoEvents
                            // must tolerate being called in the middle of a build. A worker
                            // thread only waits: the window's thread pumps for it.
                            if (Parent.InvokeRequired) Thread.Sleep(10); else Application.DoEvents();
                        }
                        // Any non-zero code, for example 1 from a failed compile, surfaces as
                        // "Exit code = 1" and stops the remaining steps of ToolChain.Make.
                        if (ProcessCaller.ExitCode != 0)
                        {
                            throw new ApplicationException("Exit code = " + ProcessCaller.ExitCode.ToString());
                        }

                        BuildEnvironment.ExecuteLock = false;
                    }
                    catch (Exception e)
                    {
                        BuildEnvironment.ExecuteLock = false;
                        throw e;
                    }
                }
            }

            public class TCompiler : TTool
            {
                public TCompiler(TBuildEnvironment BuildEnvironment)
                    : base(BuildEnvironment, "%TOOLPATH%\\Yagarto-20110328\\bin\\arm-none-eabi-gcc.exe", "-std=c99 -mcpu=cortex-m0 -Os -ffunction-sections -gdwarf-2 -mthumb -fomit-frame-pointer -Wall -Wstrict-prototypes -fverbose-asm -Wa,-ahlms=\"%APPNAME%.lst\" -DBRANCHVERSION=0x%BRANCHVERSIONV% -DMINBRANCHVERSION=0x%MINBRANCHVERSIONV% -DAPPCHARS=%APPCHARS% -DAPPVERSION=0x%APPREV% -DAPPEXTCONFIG=%APPEXTCONFIG% %DEFS% -I. -I\"%TOOLPATH%\\sys\" \"%TOOLPATH%\\sys\\twn4.crt.c\" %MODULES% -nostartfiles -T\"%TOOLPATH%\\sys\\app.ld\" -Wl,--gc-sections,-e,AppHeader,--no-print-gc-sections,-Map=\"%APPNAME%.map\",--cref,--no-warn-mismatch \"%TOOLPATH%\\sys\\libapp.a\" -lc -o \"%APPNAME%.elf\"")
                {
                }

                /// <summary>
                /// Fills the gcc template and runs it, writing AppName.elf plus .lst and .map
                /// listings in WorkPath. Versions become four hex digits after 0x, so BranchVersion
                /// 0x102 gives -DBRANCHVERSION=0x0102. APPREV is inserted after 0x unchanged, and
                /// Configured sets APPEXTCONFIG to 1 or 0. Modules and Definitions are spliced in
                /// as they are, so callers pass them already quoted and prefixed with -D.
                /// </summary>
                public void Execute(Form Parent, Logger Log, string WorkPath, int BranchVersion, int MinBranchVersion, string AppName, bool Configured, string Modules, string APPCHARS, string APPREV, string Definitions)
                {
                    ExecuteLo(Parent, Log, WorkPath, ExecutablePath,
                        ArgsTemplate.Replace("%APPNAME%", AppName).Replace("%APPEXTCONFIG%", Configured ? "1" : "0").Replace("%MODULES%", Modules).Replace("%TOOLPATH%", BuildEnvironment.ToolPath)
                            .Replace("%BRANCHVERSIONV%", string.Format(string.Format("{0:X4}", BranchVersion)))
                            .Replace("%MINBRANCHVERSIONV%", string.Format(string.Format("{0:X4}", MinBranchVersion)))
                            .Replace("%APPCHARS%", APPCHARS).Replace("%APPREV%", APPREV)
                            .Replace("%DEFS%", Definitions)
                    );
                }
            }

            public class TObjCopy : TTool
            {
                public TObjCopy(TBuildEnvironment BuildEnvironment)
                    : base(BuildEnvironment, "%TOOLPATH%\\Yagarto-20110328\\bin\\arm-none-eabi-objcopy.exe", "-O ihex \"%APPELFNAME%\" \"%APPHEXNAME%\"")
                {
                }

                /// <summary>
                /// Converts the linked ELF file into an Intel HEX file with objcopy -O ihex.
                /// </summary>
                public void Execute(Form Parent, Logger Log, string WorkPath, string AppElfName, string AppHexName)
                {
                    ExecuteLo(Parent, Log, WorkPath, ExecutablePath,
                        ArgsTemplate.Replace("%APPELFNAME%", AppElfName).Replace("%APPHEXNAME%", AppHexName)
                    );
                }
            }

            public class TMakeImage : TTool
            {
                public TMakeImage(TBuildEnvironment BuildEnvironment)
                    : base(BuildEnvironment, "%TOOLPATH%\\makeapp.exe", "%FILEVERSION% -tTWN4 -nTWN4 -b%BRANCHVERSION%%MINBRANCHVERSION% %SECURITY% %SOURCEIMAGES% \"-h%APPHEXNAME%\" \"-o%DESTIMAGE%\"")
                {
                }

                /// <summary>
                /// Runs makeapp to wrap the app hex into an image. When V3 is true the version
                /// switch is empty, and when it is false -v4 is added. The -b switch takes branch
                /// and minimum branch as eight hex digits back to back, so 0x0102 and 0x0100 give
                /// -b01020100. SecurityArgs and IncludeSourceImages go in as they are and may be
                /// empty.
                /// </summary>
                public void Execute(Form Parent, Logger Log, string WorkPath, bool V3, int BranchVersion, int MinBranchVersion, string SecurityArgs, string IncludeSourceImages, string AppHexName, string DestImageName)
                {
                    ExecuteLo(Parent, Log, WorkPath, ExecutablePath,
                        ArgsTemplate.Replace("%FILEVERSION%", V3 ? "" : "-v4")
                            .Replace("%BRANCHVERSION%", string.Format(string.Format("{0:X4}", BranchVersion))).Replace("%MINBRANCHVERSION%", string.Format(string.Format("{0:X4}", MinBranchVersion)))
                            .Replace("%SECURITY%", SecurityArgs).Replace("%SOURCEIMAGES%", IncludeSourceImages)
                            .Replace("%APPHEXNAME%", AppHexName)
                            .Replace("%DESTIMAGE%", DestImageName)
                    );
                }
            }

            public class TMakeOsdp : TTool
            {
                public TMakeOsdp(TBuildEnvironment BuildEnvironment)
                    : base(BuildEnvironment, "%TOOLPATH%\\makeosdp.exe", "-v%HEADERVERSION% -b%BRANCHVERSION%%MINBRANCHVERSION% -i%FIRMWAREIMAGE% -o%OSDPIMAGE%")
                {
                }

                /// <summary>
                /// Runs makeosdp on a finished image. HeaderVersion is written in decimal after -v,
                /// and the branch pair uses the same eight-hex-digit form as TMakeImage. The image
                /// names are inserted without quotes.
                /// </summary>
                public void Execute(Form Parent, Logger Log, string WorkPath, int HeaderVersion, int BranchVersion, int MinBranchVersion, string SourceImageName, string DestOSDPImageName)
                {
                    ExecuteLo(Parent, Log, WorkPath, ExecutablePath,
                        ArgsTemplate
                            .Replace("%HEADERVERSION%", HeaderVersion.ToString()).Replace("%BRANCHVERSION%", string.Format(string.Format("{0:X4}", BranchVersion))).Replace("%MINBRANCHVERSION%", string.Format(string.Format("{0:X4}", MinBranchVersion)))
                            .Replace("%FIRMWAREIMAGE%", SourceImageName)
                            .Replace("%OSDPIMAGE%", DestOSDPImageName)
                    );
                }
            }

            public class TMakeSiBg : TTool
            {
                public enum TType { FIRMWARE, CONFIG }
                public TMakeSiBg(TBuildEnvironment BuildEnvironment)
                    : base(BuildEnvironment, "%TOOLPATH%\\SiBG.exe", "-t %TYPE% -i \"%OSDPIMAGE%\" -o \"%SIBGIMAGE%\" -v %REV1%.%REV2%.%REV3% -oui 0x201D03 -m 3")
                {
                }

                /// <summary>
                /// Runs SiBG on an OSDP image and picks "fw" or "config" by Type. The first three
                /// characters of APPREV become the dotted version, so "123" gives -v 1.2.3. An
                /// APPREV shorter than three characters makes Substring throw before anything runs.
                /// </summary>
                public void Execute(Form Parent, Logger Log, string WorkPath, string SourceOSDPImageName, string DestSiPassInputName, TType Type, string APPREV)
                {
                    ExecuteLo(Parent, Log, WorkPath, ExecutablePath,
                        ArgsTemplate.Replace("%TYPE%", (Type == TType.FIRMWARE) ? "fw" : "config")
                            .Replace("%OSDPIMAGE%", SourceOSDPImageName).Replace("%SIBGIMAGE%", DestSiPassInputName)
                            .Replace("%REV1%", APPREV.Substring(0, 1)).Replace("%REV2%", APPREV.Substring(1, 1)).Replace("%REV3%", APPREV.Substring(2, 1))
                    );
                }
            }

            public class TDeleteTemp : TTool
            {
                /// <summary>
                /// The executable path has no placeholder, so it stays "cmd" rather than becoming a
                /// path under ToolPath.
                /// </summary>
                public TDeleteTemp(TBuildEnvironment BuildEnvironment)
                    : base(BuildEnvironment, "cmd", "/C del %FILES%")
                {
                }

                /// <summary>
                /// The names go onto the del command line together, so each entry must carry its
                /// own quotes, as ToolChain.Make provides.
                /// </summary>
                public void Execute(Form Parent, Logger Log, string WorkPath, List<string> Files)
                {
                    ExecuteLo(Parent, Log, WorkPath, ExecutablePath,
                        ArgsTemplate.Replace("%FILES%", Tools.ConvListOfStringsToString(Files, " ", ""))
                    );
                }
            }

            /// <summary>
            /// Shared by every tool created with this environment, so at most one of their
            /// processes runs at a time, even when DoEvents in ExecuteLo lets the user start
            /// another action.
            /// </summary>
            public bool ExecuteLock;

            public string AppBlasterPath;
            public string ToolPath;
            public string FirmwarePath;

            public string TemplatePath;

            public TCompiler Compiler;
            public TObjCopy ObjCopy;
            public TMakeImage MakeImage;
            public TMakeOsdp MakeOsdp;
            public TMakeSiBg MakeSiBg;
            public TDeleteTemp DeleteTemp;

            /// <summary>
            /// ToolPath must be assigned before the tool constructors below run, because each one
            /// reads it to resolve its executable path.
            /// </summary>
            public TBuildEnvironment()
            {
                ExecuteLock = false;

                AppBlasterPath = Application.StartupPath;
                ToolPath = Path.Combine(AppBlasterPath, "Tools");
                FirmwarePath = Path.Combine(AppBlasterPath, "Firmware");
                TemplatePath = Path.Combine(AppBlasterPath, "Templates");

                Compiler = new TCompiler(this);
                ObjCopy = new TObjCopy(this);
                MakeImage = new TMakeImage(this);
                MakeOsdp = new TMakeOsdp(this);
                MakeSiBg = new TMakeSiBg(this);
                DeleteTemp = new TDeleteTemp(this);
            }
        }

        /// <summary>
        /// Stays null until Load runs; ToolChain reaches every build tool through it.
        /// </summary>
        public static TBuildEnvironment BuildEnvironment;
        /// <summary>
        /// "USB" selects the USB bootloader connection in ToolChain; any other value is used as a
        /// serial port name.
        /// </summary>
        public static string PortName;
        public static bool ShowCommandLine;
        public static bool DeleteTempFiles;
        /// <summary>
        /// True when SiBG.exe exists in the tool folder at Load time; when it is false, ToolChain
        /// skips every SiPass output.
        /// </summary>
        public static bool IsSiPass;

        public static string DialogFilter = "AppBlaster Project (*.abp)|*.abp|All Files (*.*)|*.*";
        public static string DialogTitle = "Select an AppBlaster Project File";

        public static bool SupportAppleVASPrivateKey;
        public static bool SupportLegicECPDemo;

        /// <summary>
        /// Uses the defaults of Aes.Create, which are CBC mode and PKCS7 padding, with a 16-byte IV
        /// of zeros. Padding always makes the output longer than the input, so 16 bytes in give 32
        /// bytes out. The key length selects AES-128, -192 or -256, and any other length throws.
        /// </summary>
        public static byte[] EncryptByteBlock(byte[] PlainBytes, byte[] Key)
        {
            using (Aes Aes = Aes.Create())
            {
                return Aes.CreateEncryptor(Key, Tools.FillBytes((byte)0, 16)).TransformFinalBlock(PlainBytes, 0, PlainBytes.Length);
            }
        }

        /// <summary>
        /// Reverses EncryptByteBlock with the same IV and defaults; input that is not valid padded
        /// ciphertext for Key throws a CryptographicException.
        /// </summary>
        public static byte[] DecryptByteBlock(byte[] EncryptedBytes, byte[] Key)
        {
            using (Aes Aes = Aes.Create())
            {
                return Aes.CreateDecryptor(Key, Tools.FillBytes((byte)0, 16)).TransformFinalBlock(EncryptedBytes, 0, EncryptedBytes.Length);
            }
        }

        /// <summary>
        /// Returns true only when a registry value under RegRootKey\Options equals the integer 1.
        /// The value's name is the hex form of the given block encrypted with Key. A missing
        /// Options key makes GetValue return null and the int cast throw, and a value of another
        /// type fails the cast. Both are caught, so every failure reads as false.
        /// </summary>
        private static bool TestOption(byte[] Key, byte[] EncryptedValueName)
        {
            bool Result = false;
            try
            {
                string SubKey = CommonSettings.RegRootKey + "\\Options";
                string ValueName = Tools.ConvBytesToHexStringNoSpace(EncryptByteBlock(EncryptedValueName, Key));
                Result = (int)Registry.GetValue(SubKey, ValueName, 0) == 1;
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        /// Reads values "0" to "3" below RegRootKey\KeyName and skips missing ones, so gaps close
        /// up: values stored at 0 and 2 give a two-item list. A missing key gives an empty list.
        /// </summary>
        public static List<string> ReadStringList(string KeyName)
        {
            List<string> Strings = new List<string>();
            for (int Index = 0; Index < RECENTLY_COUNT; Index++)
            {
                string String = (string)Registry.GetValue(CommonSettings.RegRootKey + "\\" + KeyName, Index.ToString(), null);
                if (String != null)
                {
                    Strings.Add(String);
                }
            }
            return Strings;
        }

        /// <summary>
        /// Writes one value per item, named by its index, and creates the key if needed; it does
        /// not trim the list to RECENTLY_COUNT and does not remove values stored at higher indexes.
        /// </summary>
        public static void WriteStringList(string KeyName, List<string> Strings)
        {
            for (int Index = 0; Index < Strings.Count; Index++)
            {
                Registry.SetValue(CommonSettings.RegRootKey + "\\" + KeyName, Index.ToString(), Strings[Index]);
            }
        }

        /// <summary>
        /// Sets defaults, builds the tool environment and then derives the option flags. Every
        /// exception is swallowed, so a failure leaves the remaining fields at their earlier
        /// values, which are false or null on the first run.
        /// </summary>
        public static void Load()
        {
            try
            {
                BuildEnvironment = new TBuildEnvironment();
                PortName = "USB";
                ShowCommandLine = false;
                DeleteTempFiles = true;

                byte[] OptionKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                // A 16-byte block encrypted under itself comes out as 32 bytes after padding, so
                // TestOption runs with a 256-bit key.
                OptionKey = EncryptByteBlock(OptionKey, OptionKey);

                SupportAppleVASPrivateKey = TestOption(OptionKey, new byte[] { 0x95, 0x52, 0x5E, 0x3C, 0x5A, 0xA6, 0xCA, 0x50, 0xCD, 0x61, 0x41, 0x89, 0x28, 0xCD, 0xCB, 0xFD });
                SupportLegicECPDemo = TestOption(OptionKey, new byte[] { 0xF1, 0xBB, 0x55, 0xCD, 0xF1, 0x05, 0xAD, 0xDE, 0xAE, 0xA7, 0x42, 0x13, 0x25, 0x73, 0x93, 0xF5 });

                // Set last, so it stays false if an earlier step throws.
                IsSiPass = BuildEnvironment.MakeSiBg.ToolExists();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the settings dialog filled with the current values and copies the results back
        /// only when the dialog closes with OK; this method stores them only in the static fields.
        /// </summary>
        public static void DoSettings()
        {
            FormSettings Form = new FormSettings(PortName, ShowCommandLine, DeleteTempFiles);
            if (Form.ShowDialog() != DialogResult.OK) return;
            PortName = Form.cbPort.Text;
            ShowCommandLine = Form.ckShowCommandLine.Checked;
            DeleteTempFiles = Form.ckDeleteTemp.Checked;
        }
    }
}
