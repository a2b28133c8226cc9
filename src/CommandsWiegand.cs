/*
 * Holds the pieces shared by the Wiegand output field pages: small records that name input and
 * output bits, and a base UserControl that keeps the owning SheetWiegandOutputFormat and a field
 * type number. Subclasses have to override UpdateControls, the two bit-info getters and both
 * serialization methods, because the base versions throw ApplicationException, while the bit-count
 * updates, StartEventHandlingInternal and GenerateField default to doing nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Dallatix.AppBlaster;

/// <summary>
/// Pairs an input bit index with its text, which defaults to empty.
/// </summary>
public class WiegandInputBitInfo
{
    public int BitIndex;
    public string Text;

    public WiegandInputBitInfo(int BitIndex, String Text = "")
    {
        this.BitIndex = BitIndex;
        this.Text = Text;
    }
}

/// <summary>
/// Text for one output bit, empty by default.
/// </summary>
public class WiegandOutputBitInfo
{
    public string Text;
    public WiegandOutputBitInfo(string Text = "")
    {
        this.Text = Text;
    }
}

public class TabPageWiegandOutputField : UserControl
{
    public SheetWiegandOutputFormat WiegandOutputFormat;
    public int Type;

    private TabPageWiegandOutputField()
    {
        WiegandOutputFormat = null;
    }

    public TabPageWiegandOutputField(SheetWiegandOutputFormat WiegandOutputFormat, int type)
    {
        this.WiegandOutputFormat = WiegandOutputFormat;
        Type = type;
    }

    /// <summary>
    /// The base version does nothing, so a subclass overrides only the notifications it needs.
    /// </summary>
    public virtual void UpdateInputBitCount(int InputBitCount) { }

    public virtual void UpdateOutputBitCount(int OutputBitCount) { }

    public virtual void StartEventHandlingInternal() { }

    public virtual void UpdateControls()
    {
        throw new ApplicationException("internal error 438");
    }

    public virtual WiegandInputBitInfo[] GetInputBitInfo()
    {
        throw new ApplicationException("internal error 440");
    }

    public virtual WiegandOutputBitInfo[] GetOutputBitInfo()
    {
        throw new ApplicationException("internal error 441");
    }

    public virtual void Deserialize(ProjectReader br)
    {
        throw new ApplicationException("internal error 442");
    }

    public virtual void Serialize(ProjectWriter bw)
    {
        throw new ApplicationException("internal error 443");
    }

    /// <summary>
    /// Does nothing by default; a page that emits no code for its field can leave it as is.
    /// </summary>
    public virtual void GenerateField(StreamWriter sw, int FieldIndex, string Text, int BitOffset) {}
}
