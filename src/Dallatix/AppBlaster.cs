/*
 * Declares Win32 serial-port and smart-card entry points, and stores project files whose payload
 * may be AES-encrypted with a key derived from a named passphrase. SecurityBlock turns a
 * passphrase, optionally joined with its name, into a 16-byte key and a 4-byte key ID.
 * SecurityBase keeps a list of these blocks in the registry and finds a key by its ID.
 * ProjectWriter collects the payload in memory from its constructor until Dispose, then writes a
 * header, the key ID and the payload to the file. ProjectReader checks that header, picks the key
 * by ID, decrypts the rest in memory and verifies two leading 16-byte blocks; the caller then
 * reads fields back in the order they were written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dallatix
{

/// <summary>
/// Holds Win32 serial-communications constants and kernel32 imports; the struct layouts mirror the
/// native DCB, COMMTIMEOUTS and COMSTAT so they can be passed by reference.
/// </summary>
public class WinComm
{
  // Purge Constants
  public const uint PURGE_TXABORT = 0x0001;           // Kill the transmit queue, if there's a transmit
                                                      // in progress, wait for the completion of the
                                                      // transmit then stop the transmit queue.
  public const uint PURGE_RXABORT = 0x0002;           // Kill the typeahead buffer if there's a read
                                                      // in progress, wait for the completion of the
                                                      // read then stop the read queue.
  public const uint PURGE_TXCLEAR = 0x0004;           // Kill the transmit queue if there's a transmit
                                                      // in progress, wait for the completion of the
                                                      // transmit then clear the transmit queue.
  public const uint PURGE_RXCLEAR = 0x0008;           // Kill the typeahead buffer if there's a read
                                                      // in progress, wait for the completion of the
                                                      // read then clear the read queue.
  // DCB flags
  public const int DTR_CONTROL_DISABLE           =0;
  /// <summary>
  /// DTR and RTS control values are two-bit fields that DCB.init masks with 0x0003 and shifts into
  /// PackedValues, so RTS_CONTROL_TOGGLE (3) is the largest that fits.
  /// </summary>
  public const int DTR_CONTROL_ENABLE            =1;
  public const int DTR_CONTROL_HANDSHAKE         =2;
  public const int RTS_CONTROL_DISABLE           =0;
  public const int RTS_CONTROL_ENABLE            =1;
  public const int RTS_CONTROL_HANDSHAKE         =2;
  public const int RTS_CONTROL_TOGGLE            =3;
  public const int NOPARITY              =0;
  public const int ODDPARITY             =1;
  public const int EVENPARITY            =2;
  public const int MARKPARITY            =3;
  public const int SPACEPARITY           =4;
  public const int ONESTOPBIT            =0;
  public const int ONE5STOPBITS          =1;
  public const int TWOSTOPBITS           =2;

  // Escape Function commands
  internal const uint SETXOFF  =1;       // Simulate XOFF received
  internal const uint SETXON   =2;       // Simulate XON received
  internal const uint SETRTS   =3;       // Set RTS high
  internal const uint CLRRTS   =4;       // Set RTS low
  internal const uint SETDTR   =5;       // Set DTR high
  internal const uint CLRDTR   =6;       // Set DTR low
  internal const uint RESETDEV =7;       // Reset device if possible
  internal const uint SETBREAK =8;       // Set the device break line.
  internal const uint CLRBREAK =9;       // Clear the device break line.
  // Modem Status Flags
  internal const uint MS_CTS_ON  =0x0010;
  internal const uint MS_DSR_ON  =0x0020;
  internal const uint MS_RING_ON =0x0040;
  internal const uint MS_RLSD_ON =0x0080;

  // Error Flags
  internal const uint CE_RXOVER  =0x0001;    // Receive Queue overflow
  internal const uint CE_OVERRUN =0x0002;    // Receive Overrun Error
  internal const uint CE_RXPARITY=0x0004;    // Receive Parity Error
  internal const uint CE_FRAME   =0x0008;    // Receive Framing error
  internal const uint CE_BREAK   =0x0010;    // Break Detected
  internal const uint CE_TXFULL  =0x0100;    // TX Queue is full
  internal const uint CE_PTO     =0x0200;    // LPTx Timeout
  internal const uint CE_IOE     =0x0400;    // LPTx I/O Error
  internal const uint CE_DNS     =0x0800;    // LPTx Device not selected
  internal const uint CE_OOP     =0x1000;    // LPTx Out-Of-Paper
  internal const uint CE_MODE    =0x8000;    // Requested mode unsupported

  /// <summary>
  /// Sequential layout with these exact field sizes reproduces the native DCB, whose one- and
  /// two-bit flag fields are packed into PackedValues.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct DCB
  {
    internal int DCBlength;      /* sizeof(DCB)                     */
    internal int BaudRate;       /* Baudrate at which running       */
    internal int PackedValues;   /* Bits merged Values (see SerialPort.cs)      */
    internal short wReserved;     /* Reserved                     */
    internal short XonLim;        /* Transmit X-ON threshold      */
    internal short XoffLim;       /* Transmit X-OFF threshold     */
    internal byte ByteSize;      /* Number of bits/byte, 4-8     */
    internal byte Parity;        /* 0-4=None,Odd,Even,Mark,Space */
    internal byte StopBits;      /* 0,1,2 = 1, 1.5, 2            */
    internal byte XonChar;       /* Tx and Rx X-ON character     */
    internal byte XoffChar;      /* Tx and Rx X-OFF character    */
    internal byte ErrorChar;     /* Error replacement char       */
    internal byte EofChar;       /* End of Input character       */
    internal byte EvtChar;       /* Received Event character     */
    internal short wReserved1;    /* Fill for now.                */

    /// <summary>
    /// Builds PackedValues from the Win32 DCB bit positions. Example: outCTS true, dtr
    /// DTR_CONTROL_ENABLE and rts RTS_CONTROL_HANDSHAKE, all else false, give 0x4001 | 0x4 | 0x10 |
    /// 0x2000 = 0x6015. BaudRate, ByteSize, Parity and StopBits are left for the caller to set.
    /// </summary>
    internal void init(bool parity,
                       bool  outCTS, bool  outDSR,
                       int   dtr,     bool  inDSR,  bool  txc,
                       bool  xOut,    bool  xIn,    int  rts)
    {
      // The fields add up to 28 bytes: three ints (12), three shorts (6), eight bytes (8) and the
      // final short (2).
      DCBlength     = 28; //SizeOf(DCB);
      // Bit 0 is fBinary and bit 14 is fAbortOnError, so both are set before any option is added.
      PackedValues  = 0x00004001;     // 0b0100000000000001
      if (parity)   PackedValues |= 0x0002;  //fParity = 1
      if (outCTS)   PackedValues |= 0x0004;  //fOutxCtsFlow = 1
      if (outDSR)   PackedValues |= 0x0008;  //fOutxDsrFlow = 1
      // fDtrControl occupies bits 4-5; for example, dtr = DTR_CONTROL_HANDSHAKE (2) adds 0x20.
      PackedValues |= (dtr & 0x0003) << 4;
      if (inDSR)    PackedValues |= 0x0040;  //fDsrSensitivity = 1
      if (txc)      PackedValues |= 0x0080;  //fTXContinueOnXoff = 1
      if (xOut)     PackedValues |= 0x0100;  //fOutX = 1
      if (xIn)      PackedValues |= 0x0200;  //fInX = 1
      // fRtsControl occupies bits 12-13; for example, rts = 3 adds 0x3000, and the mask keeps
      // larger values out of bit 14.
      PackedValues |= (rts & 0x0003) << 12;
    }
  };

  /// <summary>
  /// Five DWORDs in the native COMMTIMEOUTS order, 20 bytes in all.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct COMMTIMEOUTS
  {
    internal uint ReadIntervalTimeout;
    internal uint ReadTotalTimeoutMultiplier;
    internal uint ReadTotalTimeoutConstant;
    internal uint WriteTotalTimeoutMultiplier;
    internal uint WriteTotalTimeoutConstant;
  };

  // Comstat flags
  internal struct COMSTAT
  {
    /// <summary>
    /// These masks test bits in Flags, which packs the native COMSTAT bitfields; cbInQue and
    /// cbOutQue count bytes waiting in the driver's input and output queues.
    /// </summary>
    internal const uint fCtsHold   = 0x1;
    internal const uint fDsrHold   = 0x2;
    internal const uint fRlsdHold  = 0x4;
    internal const uint fXoffHold  = 0x8;
    internal const uint fXoffSent  = 0x10;
    internal const uint fEof       = 0x20;
    internal const uint fTxim      = 0x40;
    internal uint Flags;
    internal uint cbInQue;
    internal uint cbOutQue;
  };

  /// <summary>
  /// Each import returns false on failure; SetLastError=true keeps the error code for
  /// Marshal.GetLastWin32Error.
  /// </summary>
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool GetCommState(IntPtr hFile,
                                ref DCB lpDCB);
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool GetCommTimeouts(IntPtr hFile,
                                [Out] out COMMTIMEOUTS lpCommTimeouts);
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool BuildCommDCBAndTimeouts(string lpDef,
                                ref DCB lpDCB,
                                ref COMMTIMEOUTS lpCommTimeouts);
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool SetCommState (IntPtr hFile,
                                [In] ref DCB lpDCB);
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool SetCommTimeouts(IntPtr hFile,
                                [In] ref COMMTIMEOUTS lpCommTimeouts);
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool PurgeComm (IntPtr hFile, uint dwFlags);
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool SetupComm(IntPtr hFile, uint dwInQueue, uint dwOutQueue);
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool EscapeCommFunction(IntPtr hFile, uint dwFunc);
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool GetCommModemStatus(IntPtr hFile, [Out] out uint lpModemStat);
  /// <summary>
  /// Passing IntPtr.Zero for lpStat reads and clears the error flags without fetching queue status;
  /// the overload below fills a COMSTAT instead.
  /// </summary>
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool ClearCommError(IntPtr hFile, [Out] out uint lpErrors, IntPtr lpStat);
  [DllImport("kernel32", SetLastError=true)]
  internal static extern bool ClearCommError(IntPtr hFile, [Out] out uint lpErrors,
                                [Out] out COMSTAT cs);
} // WinComm

public class WinSCard
{
  /// <summary>
  /// These values equal SCARD_SCOPE_USER and SCARD_SCOPE_SYSTEM, so the enum can be passed straight
  /// to SCardEstablishContext.
  /// </summary>
  public enum ResourceManagerContext
  {
    User = 0,      /*00*/
    System = 2,     /*02*/
  }

  public const int SCARD_SCOPE_USER = 0;                  // Scope is user
  public const int SCARD_SCOPE_TERMINAL = 1;              // Scope is terminal
  public const int SCARD_SCOPE_SYSTEM = 2;                // Scope is system
  public const int SCARD_SHARE_SHARED = 2;                // Calling app is sharing the resource.
  public const int SCARD_SHARE_EXCLUSIVE = 1;             // Calling app is not sharing the resource.
  public const int SCARD_SHARE_DIRECT = 3;                // Calling app is sharing the resource.
  public const int SCARD_PROTOCOL_UNSET = 0;              // No protocols are acceptable.
  public const int SCARD_PROTOCOL_T0 = 1;                 // T=0 is an acceptable protocol.
  public const int SCARD_PROTOCOL_T1 = 2;                 // T=1 is an acceptable protocol.
  /// <summary>
  /// Every SCard import returns a uint status, and SCARD_S_SUCCESS (0) means the call succeeded.
  /// </summary>
  public const uint SCARD_S_SUCCESS = (0x00000000);
  public const uint SCARD_W_REMOVED_CARD = 0x8010_0069;
  public const uint FILE_DEVICE_SMARTCARD = 0x031;
  public const uint METHOD_BUFFERED = 0x00000000;
  public const uint FILE_ANY_ACCESS = 0x00000000;

  public struct SCARD_IO_REQUEST
  {
    public int dwProtocol;                                // TYPCINT
    public int cbPciLength;                               // TYPCINT
  }

  /// <summary>
  /// phCard receives the card handle that SCardTransmit takes as hCard, and pdwActiveProtocol
  /// receives the negotiated protocol, such as SCARD_PROTOCOL_T0 or SCARD_PROTOCOL_T1.
  /// </summary>
  [DllImport("winscard.dll", CharSet = CharSet.Auto)]
  public static extern uint SCardConnect(
      [In]         IntPtr hContext,
      [In] [MarshalAs(UnmanagedType.LPWStr)]
                       string szReader,
      [In]         int dwShareMode,
      [In]         int dwPreferredProtocols,
      [Out]        out IntPtr phCard,
      [Out]        out int pdwActiveProtocol);

  /// <summary>
  /// cbSendLength is the number of bytes to send from pbSendBuffer; pcbRecvLength goes in as the
  /// capacity of pbRecvBuffer and comes back as the number of bytes received.
  /// </summary>
  [DllImport("winscard.dll", CharSet = CharSet.Auto)]
  public static extern uint SCardTransmit(
    [In]    IntPtr hCard,
    [In]    IntPtr pioSendPci,
    [In]    byte[] pbSendBuffer,
    [In]    int cbSendLength,
    [In,Out] IntPtr pioRecvPci,
    [Out]   byte[] pbRecvBuffer,
    [In,Out] ref int pcbRecvLength);

  /// <summary>
  /// On success, context holds the resource-manager handle that SCardConnect and the list calls
  /// take; SCardReleaseContext frees it.
  /// </summary>
  [DllImport("winscard.dll", CharSet = CharSet.Unicode)]
  public static extern uint SCardEstablishContext(ResourceManagerContext scope, IntPtr reserved1, IntPtr reserved2, ref IntPtr context);

  [DllImport("winscard.dll", CharSet = CharSet.Unicode)]
  public static extern uint SCardReleaseContext(IntPtr context);

  [DllImport("winscard.dll", CharSet = CharSet.Unicode)]
  public static extern uint SCardListReaderGroups(IntPtr context, string groups, ref int size);

  [DllImport("winscard.dll", CharSet = CharSet.Unicode)]
  public static extern uint SCardListReaders(IntPtr context, string groups, string readers, ref int size);

  /// <summary>
  /// Packs an IOCTL code as the Windows CTL_CODE macro does: device type in bits 16 and up, access
  /// in bits 14-15, function in bits 2-13, method in bits 0-1.
  /// </summary>
  public static uint CTL_CODE(uint DeviceType, uint Function, uint Method, uint Access)
  {
    return ((DeviceType << 16) | (Access << 14) | (Function << 2) | Method);
  }

  public static uint SCARD_CTL_CODE(uint Code)
  {
    // Example: Code 1 gives (0x31 << 16) | (1 << 2) = 0x310004, because METHOD_BUFFERED and
    // FILE_ANY_ACCESS add nothing.
    return CTL_CODE(FILE_DEVICE_SMARTCARD, Code, METHOD_BUFFERED, FILE_ANY_ACCESS);
  }
} // WinSCard

}

namespace Dallatix.AppBlaster
{

////////////////////////////////////////////////////////////////////////////////////////////////////


public class CommonSettings
{
  public static string CompanyName = "DALLATIX GmbH";
  /// <summary>
  /// SecurityBase appends \SecurityBase to this path and stores its items beneath it.
  /// </summary>
  public static string RegRootKey = @"HKEY_CURRENT_USER\Software\Dallatix\AppBlaster";
  /// <summary>
  /// Shown in ProjectReader's error message for files newer than NativeFileVersion.
  /// </summary>
  public static string ProductName = "AppBlaster";
} // CommonSettings

////////////////////////////////////////////////////////////////////////////////////////////////////

public class SecurityBlock
{
  /// <summary>
  /// Name is also the diversification input in GetKey when Diversify is set.
  /// </summary>
  public string Name;
  public string KeyPhrase;
  public bool Diversify;
  public string Description;

  public SecurityBlock(string Name, string KeyPhrase, bool Diversify, string Description)
  {
    this.Name = Name;
    this.KeyPhrase = KeyPhrase;
    this.Diversify = Diversify;
    this.Description = Description;
  }

  /// <summary>
  /// Reads the fields in the same order Serialize writes them, so the two methods must change
  /// together.
  /// </summary>
  public SecurityBlock(ProjectReader br)
  {
    Deserialize(br);
  }

  /// <summary>
  /// Returns null for an empty KeyPhrase. Otherwise it hashes the UTF-8 phrase with SHA-256 and
  /// keeps 16 bytes as an AES-128 key. With Diversify set, "abc" under the name "K1" hashes
  /// "abcK1", so one phrase yields a different key for each name.
  /// </summary>
  public byte[] GetKey()
  {
    if (KeyPhrase.Length == 0) return null;
    string s = KeyPhrase;
    if (Diversify) s += Name;
    using (SHA256 Sha256 = SHA256.Create())
      return Tools.CopyBytesFrom(Sha256.ComputeHash(Encoding.UTF8.GetBytes(s)), 0, 16);
  }

  /// <summary>
  /// Hashes the key a second time and keeps 4 bytes, so the ID can be stored in a file header
  /// without storing the key; it needs a non-empty KeyPhrase because GetKey returns null otherwise.
  /// </summary>
  public byte[] GetKeyID()
  {
    using (SHA256 Sha256 = SHA256.Create())
      return Tools.CopyBytesFrom(Sha256.ComputeHash(GetKey()), 0, 4);
  }

  /// <summary>
  /// Opens a DeviceSecurity structure around the four fields and closes it again with
  /// AscendStructure.
  /// </summary>
  public void Serialize(ProjectWriter bw)
  {
    bw.DescendStructure("DeviceSecurity");
    bw.WriteString(Name, "KeyName");
    bw.WriteString(KeyPhrase, "KeyPhrase");
    bw.WriteBool(Diversify, "Diversify");
    bw.WriteString(Description, "Description");
    bw.AscendStructure();
  } // Serialize

  public void Deserialize(ProjectReader br)
  {
    Name = br.ReadString();
    KeyPhrase = br.ReadString();
    Diversify = br.ReadBool();
    Description = br.ReadString();
  } // Deserialize

} // class SecurityBlock

////////////////////////////////////////////////////////////////////////////////////////////////////

public class SecurityBase : List<SecurityBlock>
{
  /// <summary>
  /// Registry path of this list, built once in the constructor.
  /// </summary>
  private string RegBaseKey;

  /// <summary>
  /// Loads the saved items at once, so a new SecurityBase reflects the registry at construction
  /// time.
  /// </summary>
  public SecurityBase() : base()
  {
    RegBaseKey = CommonSettings.RegRootKey + @"\SecurityBase";
    ReadFromRegistry();
  } // SecurityBase

  /// <summary>
  /// Appends to the current items without clearing them, so a second call adds the stored blocks
  /// again.
  /// </summary>
  public void ReadFromRegistry()
  {
    // GetRegInt returns 0 when the key is absent, which leaves the list empty.
    int Count = GetRegInt(RegBaseKey, "ItemCount", 0);
    for (int i = 0; i < Count; i++)
    {
      // Item i lives in the subkey named by its index, for example ...\SecurityBase\0 for the
      // first item.
      string KeyName = RegBaseKey + @"\" + i.ToString();
      string Name = (string)Microsoft.Win32.Registry.GetValue(KeyName, "Name", "");
      // The binary value must have been written by Encrypt, because Decrypt reverses that method.
      string KeyPhrase = Decrypt((byte[])Microsoft.Win32.Registry.GetValue(KeyName, "KeyPhrase", ""));
      // Diversify is stored as a DWord 0 or 1, and any nonzero value reads as true.
      bool Diversify = (int)Microsoft.Win32.Registry.GetValue(KeyName, "Diversify", 0) != 0;
      string Description = (string)Microsoft.Win32.Registry.GetValue(KeyName, "Description", "");
      Add(new SecurityBlock(Name, KeyPhrase, Diversify, Description));
    }
  } // ReadFromRegistry

  public void WriteToRegistry()
  {
    // ItemCount is written first, and readers look only at subkeys 0 to ItemCount-1, so subkeys
    // left over from a longer earlier list are ignored.
    Microsoft.Win32.Registry.SetValue(RegBaseKey, "ItemCount", this.Count,
      Microsoft.Win32.RegistryValueKind.DWord);
    for (int i = 0; i < Count; i++)
    {
      SecurityBlock SecurityBlock = this[i];
      string KeyName = RegBaseKey + @"\" + i.ToString();
      Microsoft.Win32.Registry.SetValue(KeyName, "Name", SecurityBlock.Name,
        Microsoft.Win32.RegistryValueKind.String);
      // KeyPhrase is the only value stored encrypted; Name and Description are plain strings.
      Microsoft.Win32.Registry.SetValue(KeyName, "KeyPhrase", Encrypt(SecurityBlock.KeyPhrase),
        Microsoft.Win32.RegistryValueKind.Binary);
      Microsoft.Win32.Registry.SetValue(KeyName, "Diversify", SecurityBlock.Diversify ? 1 : 0,
        Microsoft.Win32.RegistryValueKind.DWord);
      Microsoft.Win32.Registry.SetValue(KeyName, "Description", SecurityBlock.Description,
        Microsoft.Win32.RegistryValueKind.String);
    }
  } // WriteToRegistry

  /// <summary>
  /// Registry.GetValue returns null when the key itself does not exist, and DefaultValue when only
  /// the value is missing; both cases give DefaultValue here.
  /// </summary>
  private int GetRegInt(string KeyName, string ValueName, int DefaultValue)
  {
    object Result = Microsoft.Win32.Registry.GetValue(KeyName, ValueName, DefaultValue);
    if (Result == null) return DefaultValue;
    else return (int)Result;
  } // GetRegInt

  /// <summary>
  /// Returns the key of the first block in list order whose ID matches, or null when no block
  /// matches.
  /// </summary>
  public byte[] FindKey(byte[] KeyID)
  {
    SecurityBlock sb = Find(delegate(SecurityBlock Item)
    {
      // Compares over the shorter of the two IDs, so a 4-byte KeyID must match all 4 bytes of
      // GetKeyID.
      return Tools.CompBytes(Item.GetKeyID(), 0, KeyID, 0, Math.Min(Item.GetKeyID().Length, KeyID.Length));
    });
    if (sb == null) return null;
    return sb.GetKey();
  } // FindKey

  /// <summary>
  /// BinaryWriter.Write(byte[]) writes the raw UTF-8 bytes without a length prefix, which lets
  /// Decrypt read them back as text up to the end of the stream.
  /// </summary>
  private byte[] Encrypt(string String)
  {
    using (Aes myAes = Aes.Create())
    {
      // Encrypt and Decrypt build the same key and IV from constant arguments, so stored values
      // stay readable from one run to the next.
      myAes.Key = Tools.FillBytes((byte)0, 16);
      myAes.IV = Tools.FillBytes((byte)0, 16);
      ICryptoTransform encryptor = myAes.CreateEncryptor(myAes.Key, myAes.IV);

      using (MemoryStream msEncrypt = new MemoryStream())
      {
        using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
          using (BinaryWriter swEncrypt = new BinaryWriter(csEncrypt))
            swEncrypt.Write(Encoding.UTF8.GetBytes(String));
        // ToArray is called after the CryptoStream is disposed, because disposing it writes the
        // final padded block.
        return msEncrypt.ToArray();
      } // Using msEncrypt
    } // Using myAes
  } // Encrypt

  /// <summary>
  /// Reverses Encrypt by reading the decrypted bytes as text; StreamReader's default UTF-8 matches
  /// the encoding Encrypt used.
  /// </summary>
  private string Decrypt(byte[] Encrypted)
  {
    using (Aes myAes = Aes.Create())
    {
      myAes.Key = Tools.FillBytes((byte)0, 16);
      myAes.IV = Tools.FillBytes((byte)0, 16);
      ICryptoTransform decryptor = myAes.CreateDecryptor(myAes.Key, myAes.IV);

      using (MemoryStream msDecrypt = new MemoryStream(Encrypted))
        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
          using (StreamReader swDecrypt = new StreamReader(csDecrypt))
            return swDecrypt.ReadToEnd();
    } // Using myAes
  } // Decrypt

} // class SecurityBase

////////////////////////////////////////////////////////////////////////////////////////////////////

public class ProjectWriter: ByteStreamWriter, IDisposable
{
  /// <summary>
  /// Must equal ProjectReader.FileMagic, because the reader rejects any file whose first uint
  /// differs.
  /// </summary>
  public const uint FileMagic = 0xD736AC1A;

  /// <summary>
  /// The header records this value, and ProjectReader accepts versions from 7 up to this number.
  /// </summary>
  public const uint NativeFileVersion = 56;

  public uint FileVersion;
  public string PathFileName;

  /// <summary>
  /// Key must be a valid AES key length (16 bytes from SecurityBlock.GetKey); KeyID is written
  /// unencrypted into the header.
  /// </summary>
  public byte[] Key, KeyID;
  public bool Encrypt;

  //----------------------------------------------------------------------------

  public ProjectWriter(string PathFileName, byte[] Key, byte[] KeyID)
  {
    // Encryption is chosen by whether a key was given, and fields go to an in-memory stream until
    // Dispose writes the file.
    FileVersion = NativeFileVersion;
    this.PathFileName = PathFileName;
    this.Key = Key;
    this.KeyID = KeyID;
    Encrypt = this.Key != null;
    s = new MemoryStream();
    DescendStructure("Payload");
    if (Encrypt)
    {
      // Both entries hold the same 16 random bytes; ProjectReader decrypts them and compares the
      // two copies to tell whether the key was right.
      byte[] b = new byte[16];
      using (RandomNumberGenerator rnd = RandomNumberGenerator.Create())
        rnd.GetBytes(b);
      WriteBytes(b, "Random1");
      WriteBytes(b, "Random2");
    }
  } // ProjectWriter

  //----------------------------------------------------------------------------

  public void Dispose()
  {
    // Closes the Payload structure opened in the constructor; the payload collected so far is kept
    // in ms before s is redirected to the output file.
    AscendStructure();
    MemoryStream ms = (MemoryStream)s;
    // FileMode.Create creates the file or overwrites it; the header and then the payload are
    // written to it.
    using (s = new FileStream(PathFileName, FileMode.Create))
    {
      DescendStructure("");
      DescendStructure("Header");
      WriteUInt(FileMagic, "FileMagic");
      WriteUInt(NativeFileVersion, "FileVersion");
      WriteBool(Encrypt, "Encrypt");
      AscendStructure();
      if (Encrypt)
      {
        // The key ID goes in with its length before it, matching the reader's ReadBytes(ReadInt())
        // for version 29 and later.
        WriteInt(KeyID.Length, "KeyIDLength");
        WriteBytes(KeyID, "KeyID");
        using (Aes myAes = Aes.Create())
        {
          myAes.Key = Key;
          // The IV comes from constant arguments, as in ProjectReader, so the reader needs only
          // the key to decrypt.
          myAes.IV = Tools.FillBytes((byte)0, 16);
          ICryptoTransform Encryptor = myAes.CreateEncryptor(myAes.Key, myAes.IV);
          using (MemoryStream msEncrypt = new MemoryStream())
          {
            // GetBuffer can be longer than the data, so only ms.Length bytes are encrypted.
            using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, Encryptor, CryptoStreamMode.Write))
              using (BinaryWriter swEncrypt = new BinaryWriter(csEncrypt))
                swEncrypt.Write(ms.GetBuffer(), 0, (int)ms.Length);
            // Written after the CryptoStream has flushed its final block; the ciphertext has no
            // length field, and the reader treats everything up to end of file as ciphertext.
            LoWriteBytes(msEncrypt.ToArray());
          } // Using msEncrypt
        } // Using myAes
      }
      else
      {
        // The unencrypted payload is trimmed to ms.Length for the same reason.
        LoWriteBytes(Tools.CopyBytesFrom(ms.GetBuffer(), 0, (int)ms.Length));
      }
    } // Using fs
  } // Dispose

} // class ProjectWriter

////////////////////////////////////////////////////////////////////////////////////////////////////

public class ProjectReader: ByteStreamReader, IDisposable
{
  //----------------------------------------------------------------------------

  public const uint FileMagic = 0xD736AC1A;

  /// <summary>
  /// Header version of the file being read; the version-gated Read overloads below compare against
  /// it.
  /// </summary>
  public uint FileVersion;
  readonly bool Encrypt;
  /// <summary>
  /// Kept as fields so Dispose can release them after the caller has finished reading.
  /// </summary>
  readonly ICryptoTransform Decryptor;
  readonly MemoryStream msDecrypt;

  //----------------------------------------------------------------------------

  public ProjectReader(string PathFileName)
  {
    // The header is read directly from the file in the order ProjectWriter.Dispose writes it:
    // magic, version, Encrypt flag.
    s = new FileStream(PathFileName, FileMode.Open);
    if (ReadUInt() != FileMagic) throw new ApplicationException("Invalid file");
    FileVersion = ReadUInt();
    if (FileVersion < 7) throw new ApplicationException(
      "Unsupported file version");
    // Example: with NativeFileVersion 56, version 6 and version 57 are both rejected.
    if (FileVersion > ProjectWriter.NativeFileVersion) throw new ApplicationException(
      String.Format("Unsupported file version ({0}). Please use latest version of {1}.",
        FileVersion, CommonSettings.ProductName));
    Encrypt = ReadBool();
    // Unencrypted files go on reading straight from the FileStream.
    if (!Encrypt) return;
    // Files with Encrypt set but no key ID, either before version 29 or with a zero-length KeyID,
    // are decrypted with this built-in default key.
    byte[] DefaultKey = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(""));
    byte[] Key = DefaultKey;
    if (FileVersion >= 29)
    {
      byte[] KeyID = ReadBytes(ReadInt());
      if (KeyID.Length != 0)
      {
        // Constructing SecurityBase loads the registry list, and the ID stored by ProjectWriter
        // selects the matching block.
        Key = new SecurityBase().FindKey(KeyID);
        if (Key == null) throw new ApplicationException(
          "Security block was not found in the SecurityBase.");
      }
    }
    // Reads the rest of the file as ciphertext and closes the file; later reads go through the
    // CryptoStream set up below.
    byte[] Encrypted = ReadBytes((int)(s.Length - s.Position));
    s.Close();
    Aes myAes = Aes.Create();
    myAes.Key = Key;
    myAes.IV = Tools.FillBytes((byte)0, 16);
    Decryptor = myAes.CreateDecryptor(myAes.Key, myAes.IV);
    msDecrypt = new MemoryStream(Encrypted);
    s = new CryptoStream(msDecrypt, Decryptor, CryptoStreamMode.Read);
    // These are the two copies of the random block; with a wrong key they decrypt to different
    // bytes and the constructor throws.
    byte[] b1 = ReadBytes(16);
    byte[] b2 = ReadBytes(16);
    if (!Tools.CompBytes(b1, b2))
      throw new ApplicationException("Unknown password.");
  } // ProjectReader

  //----------------------------------------------------------------------------

  public void Dispose()
  {
    // Errors on close are swallowed so the decryption objects are still released.
    try { s.Close(); }
    catch (Exception) {}
    try
    {
      if (Encrypt)
      {
        msDecrypt.Dispose();
        Decryptor.Dispose();
      }
    }
    catch (Exception)
    {
      // A failure while releasing the decryption objects is reported as a wrong password.
      throw new ApplicationException("Unknown password.");
    }
  } // Dispose

  /// <summary>
  /// A field added in a later format is read only when FileVersion is at least MinFileVersion.
  /// Example: MinFileVersion 40 with a version 35 file returns DefaultValue without consuming
  /// bytes, which keeps later reads aligned.
  /// </summary>
  public int ReadInt(int MinFileVersion, int DefaultValue)
  {
    if (FileVersion < MinFileVersion) return DefaultValue;
    return ReadInt();
  } // ReadInt

  public bool ReadBool(int MinFileVersion, bool DefaultValue)
  {
    if (FileVersion < MinFileVersion) return DefaultValue;
    return ReadBool();
  } // ReadBool

  public string ReadString(int MinFileVersion, string DefaultValue)
  {
    if (FileVersion < MinFileVersion) return DefaultValue;
    return ReadString();
  } // ReadString

  //----------------------------------------------------------------------------

} // class ProjectReader

} // namespace Dallatix.AppBlaster
