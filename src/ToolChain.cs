/*
 * Runs one build or device operation inside WorkPath for a window and its log. Make checks the
 * source firmware images, compiles and links the app, then chains makeapp, makeosdp and SiBG
 * through Settings.BuildEnvironment, so Settings.Load must have run first. Each later step reads
 * the file that the step before it wrote, and the intermediate files are deleted at the end.
 * ProgramFirmware and ResetFileSystem open a USB or serial programmer according to
 * Settings.PortName, switch the TWN4 into its bootloader and restart its firmware when done.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Dallatix.AppBlaster
{
    public class ToolChain
    {
        public Form Parent;
        public Logger Log;

        public string WorkPath;

        public ToolChain(Form Parent, Logger Log, string WorkPath)
        {
            this.Log = Log;
            this.Parent = Parent;
            this.WorkPath = WorkPath;
        }

        /// <summary>
        /// The name is relative to WorkPath, and MaxSize is passed on to Tools.ReadFile unchanged.
        /// </summary>
        public byte[] ReadFile(string Name, long MaxSize)
        {
            return Tools.ReadFile(Path.Combine(WorkPath, Name), MaxSize);
        }

        public void WriteFile(string Name, byte[] Data)
        {
            Tools.WriteFile(Path.Combine(WorkPath, Name), Data);
        }

        /// <summary>
        /// Produces up to six outputs: a firmware image, its OSDP form and SiPass input, and the
        /// same three for a config image. A null destination skips that output. With all six null,
        /// the run only compiles and links. Any failing step throws, and the clean-up at the end is
        /// then skipped.
        /// </summary>
        public void Make(string[] SourceImageNames,
            string AppSourceFileName, string APPCHARS, string APPREV, string Definitions,
            bool Configured, SecurityBlock Security, int OSDPHeaderVersion, string DestImageName, string DestOSDPImageName, string DestSiPassInputImageName, string DestConfigName, string DestOSDPConfigName, string DestSiPassInputConfigName)
        {
            // A fixed base name, so the compiler always writes app.elf, app.lst and app.map, and
            // objcopy writes app.hex in WorkPath.
            string AppName = "app";

            // Each entry carries its own quotes because TDeleteTemp passes the entries to del as
            // they are; the leading space before app.hex does no harm there.
            List<string> DeleteFiles = new List<string>();
            DeleteFiles.Add("\"" + AppName + ".elf\"");
            DeleteFiles.Add("\"" + AppName + ".lst\"");
            DeleteFiles.Add("\"" + AppName + ".map\"");
            DeleteFiles.Add(" \"" + AppName + ".hex\"");
            // For a configured build, the app source file and both appconfig files are also
            // removed at clean-up.
            if (Configured)
            {
                DeleteFiles.Add("\"" + AppSourceFileName + "\"");
                DeleteFiles.Add("\"appconfig.h\"");
                DeleteFiles.Add("\"appconfig.c\"");
            }

            // The source images are on the deletion list too, so clean-up removes them from
            // WorkPath.
            for (int Index = 0; Index < SourceImageNames.Length; Index++)
            {
                DeleteFiles.Add("\"" + SourceImageNames[Index] + "\"");
            }

            Log.WriteLine("Following images are being built:");
            Log.WriteLine();

            if ((DestImageName == null) && (DestOSDPImageName == null) && (DestSiPassInputImageName == null) && (DestConfigName == null) && (DestOSDPConfigName == null) && (DestSiPassInputConfigName == null))
            {
                Log.WriteLine("    There are no targets specified. This is a test run only.");
            }

            // When no firmware destination is given, the image is still written as temp.bix,
            // because the OSDP step reads it as input. OSDP and config outputs likewise fall back
            // to temp names.
            string MakeDestImageName = DestImageName;
            if (DestImageName != null)
            {
                Log.WriteLine("    " + DestImageName);
            }
            else
            {
                MakeDestImageName = "temp.bix";
                DeleteFiles.Add(MakeDestImageName);
            }
            string MakeDestOSDPImageName = DestOSDPImageName;
            if (DestOSDPImageName != null)
            {
                Log.WriteLine("    " + DestOSDPImageName);
            }
            else
            {
                MakeDestOSDPImageName = "temp.bix.osdp";
                DeleteFiles.Add(MakeDestOSDPImageName);
            }
            // No temporary name here: the SiPass output is last in its chain and is built only
            // when a destination is given. The logged name is the one ExtendSiPassFileName derives
            // from it and APPREV.
            string MakeDestSiPassInputImageName = DestSiPassInputImageName;
            if (DestSiPassInputImageName != null)
            {
                Log.WriteLine("    " + SheetVersionInformation.ExtendSiPassFileName(DestSiPassInputImageName, APPREV));
            }

            string MakeDestConfigName = DestConfigName;
            if (DestConfigName != null)
            {
                Log.WriteLine("    " + DestConfigName);
            }
            else
            {
                MakeDestConfigName = "temp.t4a";
                DeleteFiles.Add(MakeDestConfigName);
            }
            string MakeDestOSDPConfigName = DestOSDPConfigName;
            if (DestOSDPConfigName != null)
            {
                Log.WriteLine("    " + DestOSDPConfigName);
            }
            else
            {
                MakeDestOSDPConfigName = "temp.t4a.osdp";
                DeleteFiles.Add(MakeDestOSDPConfigName);
            }
            string MakeDestSiPassInputConfigName = DestSiPassInputConfigName;
            if (DestSiPassInputConfigName != null)
            {
                Log.WriteLine("    " + SheetVersionInformation.ExtendSiPassFileName(DestSiPassInputConfigName, APPREV));
            }
            Log.WriteLine();

            // -1 means "not seen yet". Each source image must hold exactly one firmware, and all
            // images must agree on both versions: two images with branch 0x0102 pass, while 0x0102
            // and 0x0103 throw. An empty SourceImageNames leaves both values at -1 and fails the
            // check after the loop.
            int BranchVersion = -1;
            int MinBranchVersion = -1;
            for (int Index = 0; Index < SourceImageNames.Length; Index++)
            {
                TWN4.FlashImage FlashImage = new TWN4.FlashImage(Path.Combine(WorkPath, SourceImageNames[Index]));
                if (FlashImage.Firmwares.Length != 1) throw new ApplicationException("Unexpected image file");
                TWN4.FlashImage.Firmware FlashImageFirmware = FlashImage.Firmwares[0];
                if (BranchVersion < 0)
                {
                    BranchVersion = FlashImageFirmware.BranchVersion;
                }
                else
                {
                    if (BranchVersion != FlashImageFirmware.BranchVersion) throw new ApplicationException("Inconsistant branch version");
                }
                if (MinBranchVersion < 0)
                {
                    MinBranchVersion = FlashImageFirmware.MinBranchVersion;
                }
                else
                {
                    if (MinBranchVersion != FlashImageFirmware.MinBranchVersion) throw new ApplicationException("Inconsistant branch version");
                }
            }
            if ((BranchVersion < 0) || (MinBranchVersion < 0)) throw new ApplicationException("Unknown branch or minimum branch version");

            Log.WriteLine("Compiling/Linking");
            // The app source and, for configured builds, appconfig.c are compiled together, each
            // quoted for the gcc command line.
            string Modules = "\"" + AppSourceFileName + "\"";
            if (Configured)
            {
                Modules += " \"appconfig.c\"";
            }
            if (Definitions == null)
            {
                Definitions = "";
            }
            // Turns "DEBUG=0; RELEASE;" into " -DDEBUG=0 -DRELEASE". Pieces are trimmed and empty
            // pieces are dropped. A piece with an inner space throws before the compiler starts.
            string[] DefinitionList = Definitions.Split(';');
            Definitions = "";
            foreach (string DefinitionString in DefinitionList)
            {
                string Definition = DefinitionString.Trim();
                if (Definition.Contains(' ')) throw new ApplicationException("A definition is not allowed to contain spaces. Please specify like DEBUG=0;RELEASE");
                if (Definition != "")
                {
                    Definitions = Definitions + " -D" + Definition;
                }
            }
            Settings.BuildEnvironment.Compiler.Execute(Parent, Log, WorkPath, BranchVersion, MinBranchVersion, AppName, Configured, Modules,
                APPCHARS, APPREV, Definitions
            );

            Settings.BuildEnvironment.ObjCopy.Execute(Parent, Log, WorkPath, AppName + ".elf", AppName + ".hex"
            );

            // With a security block, makeapp receives -d with its name and -k with its key in hex;
            // without one, the argument is empty and the images are built with device security
            // off.
            string SecurityArgs = (Security != null) ? "-d" + Security.Name + " -k" + Tools.ConvBytesToHexStringNoSpace(Security.GetKey()) : "";
            if ((DestImageName != null) || (DestOSDPImageName != null) || (DestSiPassInputImageName != null) || (DestConfigName != null) || (DestOSDPConfigName != null) || (DestSiPassInputConfigName != null))
            {
                Log.WriteLine("Creating images with device security turned " + ((Security != null) ? "on" : "off"));
            }
            // The firmware image is built whenever any output in its chain needs it, and SiPass
            // outputs count only when SiBG is installed.
            if ((DestImageName != null) || (DestOSDPImageName != null) || (Settings.IsSiPass && (DestSiPassInputImageName != null)))
            {
                if (DestImageName != null)
                {
                    Log.WriteLine("Creating firmware image");
                }
                string IncludeSourceImages = "";
                for (int Index = 0; Index < SourceImageNames.Length; Index++)
                {
                    IncludeSourceImages += " \"-i" + SourceImageNames[Index] + "\"";
                }
                // A single source image sets V3, so makeapp gets no version switch; several source
                // images give -v4.
                Settings.BuildEnvironment.MakeImage.Execute(Parent, Log, WorkPath, SourceImageNames.Length == 1, BranchVersion, MinBranchVersion, SecurityArgs, IncludeSourceImages, AppName + ".hex", MakeDestImageName
                    );
            }
            if ((DestOSDPImageName != null) || (Settings.IsSiPass && (DestSiPassInputImageName != null)))
            {
                if (DestOSDPImageName != null)
                {
                    Log.WriteLine("Creating firmware image for OSDP");
                }
                Settings.BuildEnvironment.MakeOsdp.Execute(Parent, Log, WorkPath, OSDPHeaderVersion, BranchVersion, MinBranchVersion, MakeDestImageName, MakeDestOSDPImageName
                    );
            }
            if (Settings.IsSiPass && (DestSiPassInputImageName != null))
            {
                Log.WriteLine("Creating firmware image for SiPass");
                Settings.BuildEnvironment.MakeSiBg.Execute(Parent, Log, WorkPath, MakeDestOSDPImageName, MakeDestSiPassInputImageName, Settings.TBuildEnvironment.TMakeSiBg.TType.FIRMWARE, APPREV
                    );
            }

            if ((DestConfigName != null) || (DestOSDPConfigName != null) || (Settings.IsSiPass && (DestSiPassInputConfigName != null)))
            {
                if (DestConfigName != null)
                {
                    Log.WriteLine("Creating config image");
                }
                // The config image always uses -v4 and includes no source images, only app.hex.
                Settings.BuildEnvironment.MakeImage.Execute(Parent, Log, WorkPath, false, BranchVersion, MinBranchVersion, SecurityArgs, "", AppName + ".hex", MakeDestConfigName
                    );
            }
            if ((DestOSDPConfigName != null) || (Settings.IsSiPass && (DestSiPassInputConfigName != null)))
            {
                if (DestOSDPConfigName != null)
                {
                    Log.WriteLine("Creating config image for OSDP");
                }
                Settings.BuildEnvironment.MakeOsdp.Execute(Parent, Log, WorkPath, OSDPHeaderVersion, BranchVersion, MinBranchVersion, MakeDestConfigName, MakeDestOSDPConfigName
                    );
            }
            if (Settings.IsSiPass && (DestSiPassInputConfigName != null))
            {
                Log.WriteLine("Creating config image for SiPass");
                Settings.BuildEnvironment.MakeSiBg.Execute(Parent, Log, WorkPath, MakeDestOSDPConfigName, MakeDestSiPassInputConfigName, Settings.TBuildEnvironment.TMakeSiBg.TType.CONFIG, APPREV
                    );
            }

            // Reached only when every step above has succeeded, so a failed build leaves all
            // intermediate files in WorkPath.
            if (Settings.DeleteTempFiles)
            {
                Log.WriteLine("Cleaning up folder");
                Settings.BuildEnvironment.DeleteTemp.Execute(Parent, Log, WorkPath, DeleteFiles);
            }
        }

        /// <summary>
        /// The image is read before any connection is opened. The programmer is created outside the
        /// try so the catch can close it. The device is then switched to its bootloader and
        /// programmed, shown before and after in the log, and restarted into its firmware.
        /// </summary>
        public void ProgramFirmware(string ImageFileName)
        {
            Log.WriteLine("Programming image \"{0}\"", Path.Combine(WorkPath, ImageFileName));
            TWN4.FlashImage[] Process = new TWN4.FlashImage[1] { new TWN4.FlashImage(Path.Combine(WorkPath, ImageFileName)) };

            Programmer Programmer;
            // Only the exact text "USB" picks the USB bootloader connection; any other text is
            // taken as a serial port name.
            if (Settings.PortName == "USB")
            {
                Programmer = new USBProgrammer(new BootloaderConnection());
            }
            else
            {
                Programmer = new RS232Programmer(new RS232Connection(Settings.PortName));
            }

            try
            {
                TWN4 TWN4 = new TWN4(Settings.PortName);
                TWN4.Log.AddLogger(Log);

                TWN4.StartBootloader();
                TWN4.Connect(Programmer);

                // This version result is shown in the log and is also passed into
                // TWN4.ProgramFirmware.
                Programmer.ReadVersionResult ReadVersion1 = Programmer.ReadVersion();
                Programmer.ReadFirmwareInfoResult ReadFirmwareInfo1 = Programmer.ReadFirmwareInfo();
                TWN4.ShowDeviceInfo(ReadVersion1, "Firmware before programming", ReadFirmwareInfo1, null);

                TWN4.ProgramFirmware(Programmer, Process[0], ReadVersion1
                );

                TWN4.ShowDeviceInfo(null, "Firmware after programming", Programmer.ReadFirmwareInfo(), null);

                Log.Write("Restarting: ");
                Programmer.StartFirmware();
                Log.WriteLine("OK");

                // Close runs on both paths, so the connection is released even when programming
                // throws.
                Programmer.Close();
            }
            catch (Exception e)
            {
                Programmer.Close();
                throw e;
            }
        }

        /// <summary>
        /// Follows the same connection sequence as ProgramFirmware, but calls TWN4.ResetFileSystem
        /// instead of writing an image, then restarts the firmware.
        /// </summary>
        public void ResetFileSystem()
        {
            Programmer Programmer;
            if (Settings.PortName == "USB")
            {
                Programmer = new USBProgrammer(new BootloaderConnection());
            }
            else
            {
                Programmer = new RS232Programmer(new RS232Connection(Settings.PortName));
            }

            try
            {
                TWN4 TWN4 = new TWN4(Settings.PortName);
                TWN4.Log.AddLogger(Log);

                TWN4.StartBootloader();
                TWN4.Connect(Programmer);

                Programmer.ReadVersionResult ReadVersion1 = Programmer.ReadVersion();
                Programmer.ReadFirmwareInfoResult ReadFirmwareInfo1 = Programmer.ReadFirmwareInfo();
                TWN4.ShowDeviceInfo(ReadVersion1, "Firmware", ReadFirmwareInfo1, null);

                TWN4.ResetFileSystem(Programmer);

                Log.Write("Restarting: ");
                Programmer.StartFirmware();
                Log.WriteLine("OK");

                Programmer.Close();
            }
            catch (Exception e)
            {
                Programmer.Close();
                throw e;
            }
        }
    }
}
