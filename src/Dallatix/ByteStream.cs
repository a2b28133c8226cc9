using System;
using System.IO;
using System.Text;

namespace Dallatix
{

////////////////////////////////////////////////////////////////////////////////////////////////////

// Reads the values that ByteStreamWriter writes: integers little endian, a bool as one byte, a
// string as its UTF-8 length and bytes, a nullable string with a leading bool.
public abstract class ByteReader
{
  public abstract byte[] ReadBytes(int Count);

  public byte ReadByte()
  {
    return ReadBytes(1)[0];
  } // ReadByte

  public int ReadInt()
  {
    return BitConverter.ToInt32(ReadBytes(4), 0);
  } // ReadInt

  public uint ReadUInt()
  {
    return BitConverter.ToUInt32(ReadBytes(4), 0);
  } // ReadUInt

  public bool ReadBool()
  {
    return ReadByte() != 0;
  } // ReadBool

  public string ReadString()
  {
    return Encoding.UTF8.GetString(ReadBytes(ReadInt()));
  } // ReadString

  public string ReadNullableString()
  {
    return ReadBool() ? ReadString() : null;
  } // ReadNullableString

} // class ByteReader

////////////////////////////////////////////////////////////////////////////////////////////////////

public class ByteStreamReader : ByteReader
{
  protected Stream s;

  public ByteStreamReader()
  {
  } // ByteStreamReader

  public ByteStreamReader(Stream s)
  {
    this.s = s;
  } // ByteStreamReader

  public override byte[] ReadBytes(int Count)
  {
    if (Count < 0) throw new ApplicationException("Invalid file");
    byte[] Bytes = new byte[Count];
    int Pos = 0;
    while (Pos < Count)
    {
      int n = s.Read(Bytes, Pos, Count - Pos);
      if (n <= 0) throw new ApplicationException("Unexpected end of file");
      Pos += n;
    }
    return Bytes;
  } // ReadBytes

} // class ByteStreamReader

////////////////////////////////////////////////////////////////////////////////////////////////////

// Every value is written with a name. Names and the structure and array markers describe the
// layout to a reader of the source only; they do not appear in the stream.
public class ByteStreamWriter
{
  protected Stream s;

  public ByteStreamWriter()
  {
  } // ByteStreamWriter

  public ByteStreamWriter(Stream s)
  {
    this.s = s;
  } // ByteStreamWriter

  public void LoWriteBytes(byte[] Bytes)
  {
    s.Write(Bytes, 0, Bytes.Length);
  } // LoWriteBytes

  public void WriteBytes(byte[] Value, string Name)
  {
    LoWriteBytes(Value);
  } // WriteBytes

  public void WriteByte(byte Value, string Name)
  {
    LoWriteBytes(new byte[] { Value });
  } // WriteByte

  public void WriteInt(int Value, string Name)
  {
    LoWriteBytes(BitConverter.GetBytes(Value));
  } // WriteInt

  public void WriteUInt(uint Value, string Name)
  {
    LoWriteBytes(BitConverter.GetBytes(Value));
  } // WriteUInt

  public void WriteBool(bool Value, string Name)
  {
    WriteByte((byte)(Value ? 1 : 0), Name);
  } // WriteBool

  public void WriteString(string Value, string Name)
  {
    byte[] Bytes = Encoding.UTF8.GetBytes(Value);
    WriteInt(Bytes.Length, Name);
    LoWriteBytes(Bytes);
  } // WriteString

  public void WriteNullableString(string Value, string Name)
  {
    WriteBool(Value != null, Name);
    if (Value != null) WriteString(Value, Name);
  } // WriteNullableString

  public void DescendStructure(string Name)
  {
  } // DescendStructure

  public void AscendStructure()
  {
  } // AscendStructure

  public void DescendArray()
  {
  } // DescendArray

  public void AscendArray()
  {
  } // AscendArray

} // class ByteStreamWriter

} // namespace Dallatix
