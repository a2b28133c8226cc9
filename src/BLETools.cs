/*
 * Updates the firmware of a reader's BLE module from a GBL image file, and extracts a firmware
 * version from such file names. ProgramBLEModule runs its whole sequence inside a BackgroundWorker
 * bound to a UI control. It first flashes the reader through its bootloader with the image from
 * AppTools.LoadBLETransparentImage and restarts it. It then opens the BLE module on the same port
 * and reads the module version. Depending on the mode, it picks an image by the module's product
 * ID and programs it. ExtractFirmwareStringFromBLEImagename supplies the expected version that the
 * check mode compares against.
 */
using Dallatix.Gecko;
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class BLETools
    {
        /// <summary>
        /// READVERSION stops once the module version is logged. CHECKPROGRAM programs only when the
        /// module version differs from the one in the image name or cannot be read. FORCEPROGRAM
        /// always programs.
        /// </summary>
        public enum BLEProgramMode
        {
            READVERSION = 0,
            CHECKPROGRAM = 1,
            FORCEPROGRAM = 2,
        }

        /// <summary>
        /// Returns the text inside the last pair of parentheses at the end of the name, with spaces
        /// removed. "TWN4-BGM1XX (1.2.3).gbl" becomes "TWN4-BGM1XX(1.2.3)", loses the ")" and
        /// splits into "TWN4-BGM1XX" and "1.2.3", giving "1.2.3".
        /// </summary>
        public static string ExtractFirmwareStringFromBLEImagename(string BLEImageName)
        {
            string FileName = Path.GetFileNameWithoutExtension(BLEImageName);
            FileName = FileName.Replace(" ", "");

            // Guards the last-character index below against an empty name.
            if (FileName.Length < 2)
            {
                throw new ApplicationException("No version found in the given filename (1)");
            }
            if (FileName[FileName.Length - 1] != ')')
            {
                throw new ApplicationException("No version found in the given filename (2)");
            }

            FileName = FileName.Substring(0, FileName.Length - 1);

            string[] Substrings = FileName.Split(new string[] { "(" }, StringSplitOptions.None);
            // Without any "(" the split yields one substring; with several "(" only the text after
            // the last one is returned.
            if (Substrings.Length <= 1)
            {
                throw new ApplicationException("No version found in the given filename (3)");
            }

            return Substrings[Substrings.Length - 1];
        }

        /// <summary>
        /// Returns true when the worker action finishes without an exception reaching this method,
        /// and false after logging the exception message. ImageName1 is the image for BGM1XX
        /// modules and ImageName2 the one for BGM2XX. When ImageName2 is omitted, ImageName1 serves
        /// both, so its name prefix must match whichever module is detected.
        /// </summary>
        public static bool ProgramBLEModule(Control control, Logger Log, BLEProgramMode Mode, string ImageName1, string ImageName2 = null)
        {
            // Declared outside the worker action so the finally block can close the module
            // whichever step fails.
            BLEModule Mod = null;

            Log.WriteLine();
            Log.WriteLine("------ Programming BLE Firmware Image ".PadRight(70, '-'));

            try
            {
                new BackgroundWorker().Execute(control, () =>
                {
                    if (ImageName2 == null)
                    {
                        ImageName2 = ImageName1;
                    }

                    // The reader image is loaded and flashed in every mode, READVERSION included,
                    // before the module is reached.
                    TWN4.FlashImage Fi = AppTools.LoadBLETransparentImage(Log);

                    switch (Mode)
                    {
                        case BLEProgramMode.READVERSION:
                            Log.WriteLine("Reading version of BLE firmware: ");
                            break;
                        case BLEProgramMode.CHECKPROGRAM:
                            Log.WriteLine("Checking/programming BLE firmware: ");
                            break;
                        case BLEProgramMode.FORCEPROGRAM:
                            Log.WriteLine("Programming BLE firmware: ");
                            break;
                    }

                    TWN4 Reader = new TWN4(Settings.PortName);
                    Reader.Log.AddLogger(Log);

                    Reader.StartBootloader();

                    Programmer Prog;
                    // A port name of "USB" selects the USB bootloader connection; any other value
                    // is used as a serial port name.
                    if (Settings.PortName == "USB")
                    {
                        Prog = new USBProgrammer(new BootloaderConnection());
                    }
                    else
                    {
                        Prog = new RS232Programmer(new RS232Connection(Settings.PortName));
                    }
                    Reader.Connect(Prog);

                    // The bootloader version read here is handed to ProgramFirmware.
                    var V = Prog.ReadVersion();
                    Prog.ReadFirmwareInfo();
                    Reader.ProgramFirmware(Prog, Fi, V);

                    Log.Write("Restarting: ");
                    Prog.StartFirmware();
                    Log.WriteLine("OK");

                    Prog.Close();

                    Log.Write("Waiting for device: ");
                    // Gives the restarted reader time before the BLE module is opened on the same
                    // port.
                    System.Threading.Thread.Sleep(Settings.BLEWaitTimeAfterHardReset);
                    Log.WriteLine("OK");

                    Mod = new BLEModule(Settings.PortName, false);
                    Mod.Log.AddLogger(Log);
                    Mod.Open();

                    Log.Write("Current BLE firmware: ");

                    string ModuleVersion = null;
                    // A failed reset or version query leaves ModuleVersion null, which in
                    // CHECKPROGRAM mode forces programming.
                    try
                    {
                        Mod.BGMProt.DFUResetNormal();
                        System.Threading.Thread.Sleep(Settings.BLEWaitTimeAfterSoftReset);

                        ModuleVersion = Mod.GetVersion();
                        Log.WriteLine(ModuleVersion);
                    }
                    catch (Exception)
                    {
                        Log.WriteLine("Unknown");
                    }

                    if ((Mode != BLEProgramMode.CHECKPROGRAM) && (Mode != BLEProgramMode.FORCEPROGRAM))
                    {
                        Log.WriteLine("Done.");
                        // Returning ends only the worker action; the method itself still returns
                        // true.
                        return;
                    }

                    string ImageName = null;
                    // Switching the module into UART DFU mode returns a reply whose first uint is
                    // taken as the product ID. The module stays in that mode for the programming
                    // below.
                    uint PID = Mod.BGMProt.DFUResetUARTDFUMode().Reader.ReadUInt();
                    // 0x01000000 and 0x01010000 accept only images named TWN4-BGM1XX..., and
                    // 0x010C0000 only TWN4-BGM2XX.... Any other ID leaves ImageName null and fails
                    // below with the ID in hex.
                    switch (PID)
                    {
                        case 0x01000000:
                        case 0x01010000:
                            if (!Path.GetFileName(ImageName1).StartsWith("TWN4-BGM1XX"))
                            {
                                throw new ApplicationException("\r\nThe specified image is not compatible with the\r\ndetected BLE module (BGM1XX).\r\nPlease specify an image file like TWN4-BGM1XX[...].gbl.\r\nPlease note, that programming the wrong firmware\r\nresults in permanent damge of the module.");
                            }
                            ImageName = ImageName1;
                            break;
                        case 0x010C0000:
                            if (!Path.GetFileName(ImageName2).StartsWith("TWN4-BGM2XX"))
                            {
                                throw new ApplicationException("\r\nThe specified image is not compatible with the\r\ndetected BLE module (BGM2XX).\r\nPlease specify an image file like TWN4-BGM2XX[...].gbl.\r\nPlease note, that programming the wrong firmware\r\nresults in permanent damge of the module.");
                            }
                            ImageName = ImageName2;
                            break;
                    }

                    if (ImageName == null)
                    {
                        throw new ApplicationException("The detected BLE module is not supported (" + PID.ToString("X8") + ")");
                    }

                    bool ProgramGBL = false;

                    if (Mode == BLEProgramMode.FORCEPROGRAM)
                    {
                        ProgramGBL = true;
                    }
                    else
                    {
                        Log.Write("Expected BLE firmware: ");
                        // Throws when the image name has no trailing "(version)", which aborts the
                        // check before anything is programmed.
                        string ImageVersion = BLETools.ExtractFirmwareStringFromBLEImagename(ImageName);
                        Log.WriteLine(ImageVersion);
                        ProgramGBL = ((ModuleVersion == null) || (ModuleVersion != ImageVersion));
                    }

                    if (!ProgramGBL)
                    {
                        Log.WriteLine("Done.");
                        return;
                    }

                    Log.Write("Reading BLE firmware image {0}: ", ImageName);
                    GBLFile GBL = new GBLFile();
                    GBL.Load(ImageName);
                    Log.WriteLine("OK");

                    Log.Write("Programming BLE module: ");
                    Mod.ProgramFirmware(GBL);
                    Log.WriteLine("OK");

                    Log.Write("BLE firmware after programming: ");
                    // Resets the module out of DFU mode and waits before querying the newly
                    // programmed version.
                    Mod.BGMProt.DFUResetNormal();
                    System.Threading.Thread.Sleep(Settings.BLEWaitTimeAfterSoftReset);

                    ModuleVersion = Mod.GetVersion();
                    Log.WriteLine(ModuleVersion);

                    Log.WriteLine("Done.");
                });

                return true;
            }
            catch (Exception EX)
            {
                Log.WriteLine("Error: " + EX.Message);
                return false;
            }
            finally
            {
                if (Mod != null)
                {
                    Mod.Close();
                }
            }
        }
    }
}
