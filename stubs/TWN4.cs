// Stands in for the TWN4 reader class of the device library (class TWN4 with nested FlashImage
// and InfoFlash): restarts the simulated reader (SimulatedReader) into its boot loader, connects
// a programmer to it, programs a firmware image, resets its file system and logs what it reports.
using System;
using System.IO;

namespace Dallatix
{
    public partial class TWN4
    {
        public Logger Log;

        /// <summary>
        /// The simulated reader answers on any port.
        /// </summary>
        public TWN4(string PortName)
        {
            Log = new Logger();
        }

        public void StartBootloader()
        {
            SimulatedReader.Set("Running", "BOOTLOADER");
        }

        public void Connect(Programmer Prog)
        {
            if (SimulatedReader.Get("Running") != "BOOTLOADER")
                throw new ApplicationException("The device does not run its boot loader");
            Prog.Open();
        }

        /// <summary>
        /// Logs the boot loader version (if Version is given), the firmware under Title (if
        /// FirmwareInfo is given) and the device ID (if given).
        /// </summary>
        public void ShowDeviceInfo(Programmer.ReadVersionResult Version, string Title, Programmer.ReadFirmwareInfoResult FirmwareInfo, byte[] DeviceID)
        {
            if (Version != null)
                Log.WriteLine("Boot loader: V{0}{1}", Programmer.ReadVersionResult.GetVersionString(Version.Version), Version.DeviceType.Encrypted ? ", custom key active" : "");
            if (FirmwareInfo != null)
                Log.WriteLine("{0}: {1}", Title, FirmwareInfo);
            if (DeviceID != null)
                Log.WriteLine("Device ID: {0}", Tools.ConvBytesToHexStringNoSpace(DeviceID));
        }

        /// <summary>
        /// The simulated reader takes any image whole; Version is what was read before.
        /// </summary>
        public void ProgramFirmware(Programmer Prog, FlashImage Image, Programmer.ReadVersionResult Version)
        {
            Prog.CheckConnected();
            Log.Write("Programming firmware: ");
            SimulatedReader.Write(Programmer.FirmwareFileName, Image.Data);
            Log.WriteLine("OK");
        }

        public void ResetFileSystem(Programmer Prog)
        {
            Prog.CheckConnected();
            Log.Write("Resetting file system: ");
            foreach (string FileName in Directory.GetFiles(SimulatedReader.PathOf("FileSystem")))
                File.Delete(FileName);
            Log.WriteLine("OK");
        }
    }
}
