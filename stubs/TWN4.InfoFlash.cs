// Stands in for TWN4.InfoFlash of the device library: the records in info block 0 of the reader
// and the custom key they hold.
//
// Info block 0 is 256 bytes of flash, erased to 0xFF. It holds records one after the other, each
// [type][length][length bytes]; the first 0xFF type ends them. Records are only added (see
// Programmer.WriteInfoBlock). A custom key is activated by the records CUSTOM_KEY (16 bytes),
// CUSTOM_KEYID (4 bytes) and CUSTOM_KEYNAME (ASCII), and deactivated by CLEAR_CUSTOM_KEY carrying
// the same key. The types 0x20 and 0x21 are the option records that FormProgramOption reads; the
// simulated reader refuses to store them (Programmer.WriteInfoBlock).
using System;
using System.Collections.Generic;
using System.Text;

namespace Dallatix
{
    public partial class TWN4
    {
        public class InfoFlash
        {
            public enum Types
            {
                CUSTOM_KEY = 0x10,
                CUSTOM_KEYID = 0x11,
                CUSTOM_KEYNAME = 0x12,
                CLEAR_CUSTOM_KEY = 0x13,
            }

            public byte[] Data;
            /// <summary>
            /// Bytes taken by the records; the first free byte.
            /// </summary>
            public int UsedDataSpace;

            public InfoFlash(byte[] Data)
            {
                this.Data = Data;
                UsedDataSpace = 0;
                while ((UsedDataSpace < Data.Length) && (Data[UsedDataSpace] != 0xFF))
                {
                    // A record that runs past the end leaves no free space.
                    UsedDataSpace = (UsedDataSpace + 1 < Data.Length) ? Math.Min(UsedDataSpace + 2 + Data[UsedDataSpace + 1], Data.Length) : Data.Length;
                }
            }

            /// <summary>
            /// The records as type and value; a record cut off by the end gives what is there.
            /// </summary>
            private IEnumerable<KeyValuePair<Types, byte[]>> Records()
            {
                for (int Pos = 0; Pos + 1 < UsedDataSpace; Pos += 2 + Data[Pos + 1])
                    yield return new KeyValuePair<Types, byte[]>((Types)Data[Pos], Tools.CopyBytesFrom(Data, Pos + 2, Math.Min(Data[Pos + 1], Data.Length - Pos - 2)));
            }

            public static byte[] BuildTLV(Types Type, byte[] Value)
            {
                byte[] Result = new byte[2 + Value.Length];
                Result[0] = (byte)Type;
                Result[1] = (byte)Value.Length;
                Array.Copy(Value, 0, Result, 2, Value.Length);
                return Result;
            }

            public class CustomKeyInfo
            {
                public enum States
                {
                    ERASED,
                    VALID,
                }

                public States State = States.ERASED;
                public byte[] KeyID;
                public string KeyName;
                private byte[] Key;
                private readonly InfoFlash Info;

                public CustomKeyInfo(InfoFlash Info)
                {
                    this.Info = Info;
                    foreach (KeyValuePair<Types, byte[]> Record in Info.Records())
                    {
                        byte[] Value = Record.Value;
                        switch (Record.Key)
                        {
                            case Types.CUSTOM_KEY:
                                State = States.VALID;
                                Key = Value;
                                break;
                            case Types.CUSTOM_KEYID:
                                KeyID = Value;
                                break;
                            case Types.CUSTOM_KEYNAME:
                                KeyName = Encoding.ASCII.GetString(Value);
                                break;
                            case Types.CLEAR_CUSTOM_KEY:
                                // Only the active key itself clears it.
                                if ((State == States.VALID) && Tools.CompBytes(Value, Key))
                                {
                                    State = States.ERASED;
                                    Key = KeyID = null;
                                    KeyName = null;
                                }
                                break;
                        }
                    }
                }

                public string StateString
                {
                    get
                    {
                        if (State == States.VALID)
                            return string.Format("Custom key \"{0}\" (key ID {1}) is active.", KeyName, (KeyID != null) ? Tools.ConvBytesToHexStringNoSpace(KeyID) : "n/a");
                        return "No custom key is active.";
                    }
                }

                /// <summary>
                /// Logs the key records in the order they were written.
                /// </summary>
                public void Log(Logger Log)
                {
                    foreach (KeyValuePair<Types, byte[]> Record in Info.Records())
                    {
                        switch (Record.Key)
                        {
                            case Types.CUSTOM_KEY: Log.WriteLine("Key activated"); break;
                            case Types.CUSTOM_KEYID: Log.WriteLine("  Key ID:   {0}", Tools.ConvBytesToHexStringNoSpace(Record.Value)); break;
                            case Types.CUSTOM_KEYNAME: Log.WriteLine("  Key name: {0}", Encoding.ASCII.GetString(Record.Value)); break;
                            case Types.CLEAR_CUSTOM_KEY: Log.WriteLine("Key deactivated"); break;
                        }
                    }
                    Log.WriteLine("Info block: {0} of {1} bytes used", Info.UsedDataSpace, Info.Data.Length);
                }
            }
        }
    }
}
