// Stand-in helper (not a class of the device library): the state of the one simulated TWN4 reader,
// its BLE module and the card programmer, which the device library stand-ins in stubs/ work on.
// It lives in files in StateFolder, so that what one job writes the next one reads back:
//   Reader.txt     settings, one "Name=Value" a line:
//                    DeviceID        the reader's device ID, 12 bytes in hex
//                    BootLoader      boot loader version, 4 hex digits (0134 is V1.34)
//                    Running         BOOTLOADER or FIRMWARE, what the reader runs now
//                    BLEModule       id of the BLE module, 8 hex digits (01000000 or 01010000 is
//                                    a BGM1XX, 010C0000 a BGM2XX)
//                    CardProgrammer  1 if the card programmer is connected, 0 if not
//   Firmware.bix   the image last programmed into the reader (missing: no firmware)
//   InfoBlock.bin  info block 0, 256 bytes, 0xFF where erased (missing: all erased)
//   FileSystem/    the reader's file system, one file a stored file
//   BLEModule.gbl  the firmware programmed into the BLE module (missing: no firmware)
//   Card.bin       the config card on the card programmer: its flags (4 bytes, little endian),
//                  then the .t4a written to it (missing: no card)
// A missing StateFolder is created as a new reader: a random device ID, boot loader V1.34,
// running its firmware, a BGM1XX module, the card programmer connected, one file stored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Dallatix
{
    public static class SimulatedReader
    {
        public static string StateFolder = Path.Combine(Application.StartupPath, "SimulatedReader");

        private const string SettingsFileName = "Reader.txt";

        /// <summary>
        /// Full name of a state file, creating a new reader first if StateFolder does not exist.
        /// </summary>
        public static string PathOf(string Name)
        {
            if (!Directory.Exists(StateFolder))
            {
                Directory.CreateDirectory(Path.Combine(StateFolder, "FileSystem"));
                byte[] DeviceID = new byte[12];
                new Random().NextBytes(DeviceID);
                File.WriteAllLines(Path.Combine(StateFolder, SettingsFileName), new string[] {
                    "DeviceID=" + Tools.ConvBytesToHexStringNoSpace(DeviceID),
                    "BootLoader=0134",
                    "Running=FIRMWARE",
                    "BLEModule=01000000",
                    "CardProgrammer=1" });
                File.WriteAllText(Path.Combine(StateFolder, "FileSystem", "SETTINGS.DAT"), "Stored by the reader's firmware\n");
            }
            return Path.Combine(StateFolder, Name);
        }

        public static string Get(string Name)
        {
            foreach (string Line in File.ReadAllLines(PathOf(SettingsFileName)))
            {
                if (Line.StartsWith(Name + "=")) return Line.Substring(Name.Length + 1).Trim();
            }
            throw new ApplicationException("The simulated reader has no setting " + Name);
        }

        public static void Set(string Name, string Value)
        {
            List<string> Lines = new List<string>(File.ReadAllLines(PathOf(SettingsFileName)));
            Lines.RemoveAll(Line => Line.StartsWith(Name + "="));
            Lines.Add(Name + "=" + Value);
            File.WriteAllLines(PathOf(SettingsFileName), Lines.ToArray());
        }

        /// <summary>
        /// The content of a state file, or null if it does not exist.
        /// </summary>
        public static byte[] Read(string Name)
        {
            string PathFileName = PathOf(Name);
            return File.Exists(PathFileName) ? File.ReadAllBytes(PathFileName) : null;
        }

        public static void Write(string Name, byte[] Data)
        {
            File.WriteAllBytes(PathOf(Name), Data);
        }
    }
}
