// Stands in for the card programmer part of the device library: DESFireTools (writes and reads
// config cards), DeviceManagement (finds HID devices) and DallatixReportConnection. The simulated
// card programmer is connected while the setting CardProgrammer of SimulatedReader is 1; the
// card on it is the state file Card.bin: the flags it was created with (4 bytes, little endian),
// then the config image (.t4a) written to it.
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix
{
    public class DESFireTools
    {
        /// <summary>
        /// USB vendor ID of the card programmer.
        /// </summary>
        public const int TWN4CARDPROGRAMMERVID = 0x1209;
        /// <summary>
        /// CreateConfigCard flag: the reader takes the card only if its version is newer.
        /// </summary>
        public const uint CCF_CHECKVERSION = 0x00000001;

        private const string CardFileName = "Card.bin";

        private Logger Log;

        /// <summary>
        /// Busy is the dialog shown while a card job runs; it ends itself when the job's thread
        /// ends, so the job need not tell it.
        /// </summary>
        public DESFireTools(Logger Log, AppBlaster.FormCardAction Busy)
        {
            this.Log = Log;
        }

        internal static bool ProgrammerThere()
        {
            return SimulatedReader.Get("CardProgrammer") == "1";
        }

        public static bool TestProgrammerVersion(string DevicePath)
        {
            return (DevicePath == DeviceManagement.CardProgrammerPath()) && ProgrammerThere();
        }

        public void CreateConfigCard(string FileName, uint Flags)
        {
            if (!ProgrammerThere()) throw new ApplicationException("No card programmer found");
            Log.Write("Reading config image: ");
            TWN4.FlashImage Image = new TWN4.FlashImage(FileName);
            Log.WriteLine("OK");
            Log.Write("Writing card: ");
            byte[] Card = new byte[4 + Image.Data.Length];
            BitConverter.GetBytes(Flags).CopyTo(Card, 0);
            Image.Data.CopyTo(Card, 4);
            SimulatedReader.Write(CardFileName, Card);
            Log.WriteLine("OK");
        }

        /// <summary>
        /// Key is the key the card's content is read with; the simulated card takes any key.
        /// </summary>
        public void ReadCardInfo(byte[] Key)
        {
            if (!ProgrammerThere()) throw new ApplicationException("No card programmer found");
            byte[] Card = SimulatedReader.Read(CardFileName);
            if (Card == null) throw new ApplicationException("No card found");
            TWN4.FlashImage Image = new TWN4.FlashImage(Tools.CopyBytesFrom(Card, 4), "Card");
            Log.WriteLine("Config card with {0} bytes of image data", Image.Data.Length);
            foreach (TWN4.FlashImage.Firmware Firmware in Image.Firmwares)
                Log.WriteLine("  Firmware: {0}", Firmware);
            Log.WriteLine("  Version check: {0}", ((BitConverter.ToUInt32(Card, 0) & CCF_CHECKVERSION) != 0) ? "yes" : "no");
        }
    }

    public static class DeviceManagement
    {
        internal static string CardProgrammerPath()
        {
            return SimulatedReader.PathOf("CardProgrammer");
        }

        /// <summary>
        /// The device path of the HID device with this vendor ID, or null if none is connected.
        /// </summary>
        public static string SearchHIDDevice(int VendorID)
        {
            if ((VendorID == DESFireTools.TWN4CARDPROGRAMMERVID) && DESFireTools.ProgrammerThere()) return CardProgrammerPath();
            return null;
        }
    }

    public static class DallatixReportConnection
    {
        public static bool DeviceThere()
        {
            return DESFireTools.ProgrammerThere();
        }
    }
}
