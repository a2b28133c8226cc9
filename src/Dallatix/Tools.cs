/*
 * Static helpers for byte arrays and their text forms: filling, copying, comparing and reversing
 * arrays, turning bytes into hex or C initializer text, parsing hex and binary text typed by the
 * user back into bytes with length checks, and reading or writing whole files. The helpers share
 * no state. The overloads of ConvHexBytesSeparatedBySpaceToBytes that take a Name wrap the plain
 * parser and replace its failures with an ApplicationException message naming that field;
 * ConvBinaryStringToBytes builds such messages itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Dallatix
{

////////////////////////////////////////////////////////////////////////////////////////////////////

public static class Tools
{
  //----------------------------------------------------------------------------
  // Byte arrays

  public static byte[] FillBytes(byte Value, int Count)
  {
    byte[] Bytes = new byte[Count];
    // A negative Count makes the array allocation throw.
    for (int i = 0; i < Count; i++) Bytes[i] = Value;
    return Bytes;
  } // FillBytes

  public static byte[] CopyBytesFrom(byte[] Source, int Start, int Count)
  {
    byte[] Bytes = new byte[Count];
    // Array.Copy throws when Start plus Count runs past the end of Source, unlike CompBytes, which
    // returns false for such a range.
    Array.Copy(Source, Start, Bytes, 0, Count);
    return Bytes;
  } // CopyBytesFrom

  public static byte[] CopyBytesFrom(byte[] Source, int Start)
  {
    // A Start equal to Source.Length gives an empty array.
    return CopyBytesFrom(Source, Start, Source.Length - Start);
  } // CopyBytesFrom

  public static bool CompBytes(byte[] Bytes1, byte[] Bytes2)
  {
    // Arrays of different length are unequal before any byte is looked at; two empty arrays
    // compare equal.
    if (Bytes1.Length != Bytes2.Length) return false;
    return CompBytes(Bytes1, 0, Bytes2, 0, Bytes1.Length);
  } // CompBytes

  public static bool CompBytes(byte[] Bytes1, int Start1, byte[] Bytes2, int Start2, int Count)
  {
    // A range reaching past either array counts as a mismatch instead of throwing, e.g. Start1 3
    // and Count 2 on a 4-byte array gives false.
    if ((Start1 + Count > Bytes1.Length) || (Start2 + Count > Bytes2.Length)) return false;
    for (int i = 0; i < Count; i++)
      if (Bytes1[Start1 + i] != Bytes2[Start2 + i]) return false;
    return true;
  } // CompBytes

  // The byte order is reversed, e.g. a 16-bit value changes between little and big endian.
  public static byte[] SwapBytes(byte[] Bytes)
  {
    // Cloning keeps the caller's array unchanged, because Array.Reverse works in place.
    byte[] Result = (byte[])Bytes.Clone();
    Array.Reverse(Result);
    return Result;
  } // SwapBytes

  //----------------------------------------------------------------------------
  // Conversions to text

  public static string ConvBytesToHexStringNoSpace(byte[] Bytes)
  {
    StringBuilder sb = new StringBuilder();
    // "X2" gives two upper-case digits per byte, so { 0x0A, 0xFF } becomes "0AFF".
    foreach (byte b in Bytes) sb.Append(b.ToString("X2"));
    return sb.ToString();
  } // ConvBytesToHexStringNoSpace

  public static string ConvBytesToHexStringWithSpace(byte[] Bytes)
  {
    string[] Items = new string[Bytes.Length];
    for (int i = 0; i < Bytes.Length; i++) Items[i] = Bytes[i].ToString("X2");
    return string.Join(" ", Items);
  } // ConvBytesToHexStringWithSpace

  // Example: { 0x01, 0xAB } gives "0x01, 0xAB", ready for a C array initializer.
  public static string ConvBytesToCHexString(byte[] Bytes)
  {
    string[] Items = new string[Bytes.Length];
    for (int i = 0; i < Bytes.Length; i++) Items[i] = "0x" + Bytes[i].ToString("X2");
    return string.Join(", ", Items);
  } // ConvBytesToCHexString

  // Example: "AB" gives "'A', 'B'", ready for a C array initializer.
  public static string ConvStringToCCharArray(string Text)
  {
    string[] Items = new string[Text.Length];
    for (int i = 0; i < Text.Length; i++)
    {
      char c = Text[i];
      // A quote or backslash gets a backslash before it so the C character literal stays valid,
      // e.g. a quote becomes '\''; every other character is put in as it is.
      Items[i] = ((c == '\'') || (c == '\\')) ? "'\\" + c + "'" : "'" + c + "'";
    }
    return string.Join(", ", Items);
  } // ConvStringToCCharArray

  public static string ConvListOfStringsToString(List<string> Strings, string Separator, string Quote)
  {
    string[] Items = new string[Strings.Count];
    // Quote is put around each item as given; quotes inside an item are not escaped.
    for (int i = 0; i < Strings.Count; i++) Items[i] = Quote + Strings[i] + Quote;
    return string.Join(Separator, Items);
  } // ConvListOfStringsToString

  // Shortens a path to MaxLength characters: the first KeepStart characters, the ellipsis and
  // as much of the end as fits.
  public static string ReducePath(string Path, int MaxLength, int KeepStart, string Ellipsis)
  {
    if (Path.Length <= MaxLength) return Path;
    // Example: a 50-character path with MaxLength 30, KeepStart 10 and "..." keeps 10 + 3 + 17 =
    // 30 characters. When KeepStart plus the ellipsis exceed MaxLength, KeepEnd is 0 and the
    // result is longer than MaxLength.
    int KeepEnd = Math.Max(0, MaxLength - KeepStart - Ellipsis.Length);
    return Path.Substring(0, KeepStart) + Ellipsis + Path.Substring(Path.Length - KeepEnd);
  } // ReducePath

  //----------------------------------------------------------------------------
  // Conversions from text

  // Example: "01 ab FF" gives { 0x01, 0xAB, 0xFF }.
  public static byte[] ConvHexBytesSeparatedBySpaceToBytes(string Text)
  {
    List<byte> Bytes = new List<byte>();
    // Spaces and tabs both separate items, and runs of them produce no empty items, so "01  ab"
    // gives two bytes.
    foreach (string Item in Text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
    {
      // Convert.ToByte would still parse an item such as "001", so longer items are rejected here;
      // one-digit items like "A" are accepted and give 0x0A.
      if (Item.Length > 2) throw new ApplicationException("Invalid hex byte \"" + Item + "\"");
      // A non-hex character makes Convert.ToByte throw.
      Bytes.Add(Convert.ToByte(Item, 16));
    }
    return Bytes.ToArray();
  } // ConvHexBytesSeparatedBySpaceToBytes

  public static byte[] ConvHexBytesSeparatedBySpaceToBytes(string Name, string Text, int Count)
  {
    return ConvHexBytesSeparatedBySpaceToBytes(Name, Text, Count, Count);
  } // ConvHexBytesSeparatedBySpaceToBytes

  public static byte[] ConvHexBytesSeparatedBySpaceToBytes(string Name, string Text, int MinCount, int MaxCount)
  {
    byte[] Bytes;
    try
    {
      Bytes = ConvHexBytesSeparatedBySpaceToBytes(Text);
    }
    catch (Exception)
    {
      // Every parse failure, including the too-long item above, becomes this one message naming
      // the field.
      throw new ApplicationException(Name + ": please specify hexadecimal bytes separated by space");
    }
    if ((Bytes.Length < MinCount) || (Bytes.Length > MaxCount))
    {
      // Equal bounds ask for an exact count, as the Count overload always passes; otherwise the
      // message gives the range.
      if (MinCount == MaxCount)
        throw new ApplicationException(string.Format("{0}: please specify {1} bytes", Name, MinCount));
      throw new ApplicationException(string.Format("{0}: please specify {1} to {2} bytes", Name, MinCount, MaxCount));
    }
    return Bytes;
  } // ConvHexBytesSeparatedBySpaceToBytes

  // Example: "0102AB" gives { 0x01, 0x02, 0xAB }.
  public static byte[] ConvTwoHexCharsPerByteToBytes(string Text)
  {
    // Only white space around the text is removed; spaces between the digits are not skipped.
    Text = Text.Trim();
    if (Text.Length % 2 != 0) throw new ApplicationException("Invalid number of hex characters");
    byte[] Bytes = new byte[Text.Length / 2];
    // Byte i comes from characters 2i and 2i+1; an empty string gives an empty array.
    for (int i = 0; i < Bytes.Length; i++) Bytes[i] = Convert.ToByte(Text.Substring(2 * i, 2), 16);
    return Bytes;
  } // ConvTwoHexCharsPerByteToBytes

  // The first character is the most significant bit of the first byte, e.g. "101" gives
  // { 0xA0 }. MinBits and MaxBits bound the number of bits.
  public static byte[] ConvBinaryStringToBytes(string Name, string Text, int MinBits, int MaxBits)
  {
    // TrimStart drops leading colons and spaces, so with no Name the message starts with "please".
    if ((Text.Length < MinBits) || (Text.Length > MaxBits))
      throw new ApplicationException(string.Format("{0}: please specify {1} to {2} bits", Name, MinBits, MaxBits).TrimStart(':', ' '));
    // The byte count rounds up: 1 to 8 bits give one byte, 9 give two; unused low bits of the last
    // byte stay 0.
    byte[] Bytes = new byte[(Text.Length + 7) / 8];
    for (int i = 0; i < Text.Length; i++)
    {
      // Bit i lands in byte i / 8 under the mask 0x80 >> (i % 8); for "101", i 0 sets 0x80 and i 2
      // sets 0x20, giving 0xA0.
      if (Text[i] == '1') Bytes[i / 8] |= (byte)(0x80 >> (i % 8));
      else if (Text[i] != '0') throw new ApplicationException((Name + ": please specify binary digits only").TrimStart(':', ' '));
    }
    return Bytes;
  } // ConvBinaryStringToBytes

  //----------------------------------------------------------------------------
  // Files

  public static byte[] ReadFile(string PathFileName, long MaxSize)
  {
    using (FileStream fs = new FileStream(PathFileName, FileMode.Open, FileAccess.Read))
    {
      // The size is checked before the buffer is allocated.
      if (fs.Length > MaxSize) throw new ApplicationException("File \"" + PathFileName + "\" is too large");
      byte[] Data = new byte[fs.Length];
      int Count = 0;
      // Stream.Read may return fewer bytes than asked for, so reading repeats until the buffer is
      // full.
      while (Count < Data.Length)
      {
        int n = fs.Read(Data, Count, Data.Length - Count);
        if (n <= 0) break;
        Count += n;
      }
      return Data;
    }
  } // ReadFile

  public static void WriteFile(string PathFileName, byte[] Data)
  {
    // WriteAllBytes creates the file or overwrites an existing one.
    File.WriteAllBytes(PathFileName, Data);
  } // WriteFile

} // class Tools

} // namespace Dallatix
