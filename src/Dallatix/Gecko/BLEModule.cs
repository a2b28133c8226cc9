/*
 * Opens a link to a module, either over USB after polling for the device or over a named serial
 * port, and can carry a logical serial channel over SimpleProtocol on that link. BGMProtocol is
 * then layered on the logical link for attribute reads and flash uploads. Open must run first,
 * since BGMProt stays null until then. ProgramFirmware drives the progress fields that
 * BeginProgress and AdvanceProgress share.
 */
using System;
using System.Text;
using System.Threading;

namespace Dallatix.Gecko
{
    public class BLEModule
    {
        public Logger Log;
        public Logger LogFlush;
        public SerialConnection ConnPhysical;
        public StreamConnection ConnLogical;
        public SimpleProtocol SimpleProt;
        public BGMProtocol BGMProt;
        public string PortName;
        public bool UseSimpleProtocol;

        private int ProgressSize;
        private int ProgressPos;

        /// <summary>
        /// Only stores the settings; no connection is opened until Open.
        /// </summary>
        public BLEModule(string PortName, bool UseSimpleProtocol = false)
        {
            Log = new Logger();
            LogFlush = new Logger();

            ConnPhysical = null;
            ConnLogical = null;
            SimpleProt = null;
            BGMProt = null;

            this.PortName = PortName;
            this.UseSimpleProtocol = UseSimpleProtocol;
        }

        public void Open()
        {
            // establish physical connection
            if (PortName == "USB")
            {
                Log.Write("Searching device: ");
                int i;
                // Polls up to ten times, one second apart; i reaches 10 only if no poll found the
                // device.
                for (i = 0; i < 10; i++)
                {
                    if (CDCConnection.DeviceThere()) break;
                    Thread.Sleep(1000);
                    Log.Write(".");
                }
                if (i == 10) throw (new ApplicationException("No device found!"));
                Log.WriteLine("OK");

                Log.Write("Establishing connection: ");
                ConnPhysical = new CDCConnection();
            }
            else
            {
                Log.Write("Establishing connection: ");
                ConnPhysical = new RS232Connection(PortName);
            }
            ConnPhysical.Open();
            Log.WriteLine("OK");

            // The logical link becomes channel 3 over SimpleProtocol, port 3 is set to 115200 baud
            // with 8 data bits, and bit 0x80 is made an output and driven low then high.
            if (UseSimpleProtocol == true)
            {
                // Get a protocol handler object
                SimpleProt = new SimpleProtocol(ConnPhysical, SimpleProtocol.TProtocol.BINARY, false);

                // establish logical connection using simple protocol
                ConnLogical = new SerialConnectionOverSimpleProtocol(SimpleProt, 3);

                SimpleProt.LEDInit(7);
                SimpleProt.LEDOff(6);

                SimpleProt.SetCOMParameters(3, new SimpleProtocol.TCOMParameters(115200, 8, 0, 2, 0));
                SimpleProt.GPIOConfigureOutputs(0x80, 0x00, 0x00);
                SimpleProt.GPIOClearBits(0x80);
                SimpleProt.GPIOSetBits(0x80);
            }
            else
            {
                // Without SimpleProtocol the logical and physical links are the same object, so
                // BGMProtocol talks to the port directly.
                ConnLogical = ConnPhysical;
            }

            // Get a protocol handler object
            BGMProt = new BGMProtocol(ConnLogical);

            // flush out incoming data
            Log.Write("Contacting module: ");
            String S = ""; 
            // Waits 1, 2, 4 and so on up to 128 ms (255 ms in all) and drains the waiting bytes
            // after each wait. A round that saw bytes adds its delay and hex bytes to S, such as
            // "4/ 0A 1B".
            for (int i = 1; i <= 128; i <<= 1)
            {
                Thread.Sleep(i);

                String T = "";
                while (ConnLogical.TestByte() == true)
                    T = T + " " + ConnLogical.ReadByte().ToString("X2");
                if (T != "") S = S + String.Format("{0}/{1}", i, T);
            }
            if (S != "") LogFlush.WriteLine(DateTime.Now.ToString() + " Flush" + S);
            Log.WriteLine("OK");
        }

        /// <summary>
        /// Closes only the physical link, which any SimpleProtocol channel runs over, and does
        /// nothing if Open never created it.
        /// </summary>
        public void Close()
        {
            if (ConnPhysical != null) ConnPhysical.Close();
         }

       
        public String GetVersion()
        {
            // get attribute, read and return value
            int ch = BGMProt.GattServerFindAttribute(0, new Byte[] { 0x26, 0x2A });
            // Reads the value at the handle found for the two-byte type and returns it as ASCII
            // with surrounding whitespace trimmed.
            Byte[] Data = BGMProt.GattServerReadAttributeValue(ch, 0);
            return Encoding.ASCII.GetString(Data).Trim();
        }

        public void BeginProgress(int ProgressSize)
        {
            this.ProgressSize = ProgressSize;
            this.ProgressPos = 0;
            Log.Write("  0% ");
        }

        public void AdvanceProgress(int ProgressStep)
        {
            ProgressPos += ProgressStep;
            // Integer percent done, padded to three characters; with a 300-byte total, the first
            // 128-byte step prints " 42% ".
            Log.Write("" + ((ProgressPos * 100) / ProgressSize).ToString().PadLeft(3) + "% ");
        }

        public void ProgramFirmware(GBLFile Image)
        {
            // Set flash address to 0
            BGMProt.DFUFlashSetAddress(0);

            // upload data in chunks
            int CurAddress = 0;
            int Size = Image.Data.Length;
            BeginProgress(Size);
            while (Size > 0)
            {
                // Chunks are at most 128 bytes, so a 300-byte image is sent as 128, 128 and 44
                // bytes from offsets 0, 128 and 256. An empty image sends no chunk and goes
                // straight to the finish call.
                int Block = (Size > 128) ? 128 : Size;
                BGMProt.DFUFlashUpload(Tools.CopyBytesFrom(Image.Data, CurAddress, Block));

                CurAddress += Block;
                Size -= Block;
                AdvanceProgress(Block);
            }
            BGMProt.DFUFlashUploadFinish();
            Log.Write("");
        }
    }
}
