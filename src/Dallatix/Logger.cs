using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dallatix
{

////////////////////////////////////////////////////////////////////////////////////////////////////

// A logger passes everything written to it on to the loggers added to it. "\n" ends a line.
public class Logger
{
  private readonly List<Logger> Loggers = new List<Logger>();

  public void AddLogger(Logger Logger)
  {
    lock (Loggers) Loggers.Add(Logger);
  } // AddLogger

  public virtual void Write(string Text)
  {
    Logger[] Targets;
    lock (Loggers) Targets = Loggers.ToArray();
    foreach (Logger Target in Targets) Target.Write(Text);
  } // Write

  public void Write(string Format, params object[] Args)
  {
    Write(string.Format(Format, Args));
  } // Write

  public void WriteLine()
  {
    Write("\n");
  } // WriteLine

  public void WriteLine(string Text)
  {
    Write(Text + "\n");
  } // WriteLine

  public void WriteLine(string Format, params object[] Args)
  {
    Write(string.Format(Format, Args) + "\n");
  } // WriteLine

} // class Logger

////////////////////////////////////////////////////////////////////////////////////////////////////

// Shows the log in a list box, one item per line. "\b" removes the last character of the open
// line. Text written from another thread is handed to the list box's thread.
public class ListBoxLogger : Logger
{
  private readonly ListBox ListBox;
  private bool LineOpen;

  public ListBoxLogger(ListBox ListBox)
  {
    this.ListBox = ListBox;
  } // ListBoxLogger

  public override void Write(string Text)
  {
    if (ListBox.InvokeRequired)
      ListBox.BeginInvoke(new Action<string>(WriteLo), Text);
    else
      WriteLo(Text);
    base.Write(Text);
  } // Write

  private void WriteLo(string Text)
  {
    string[] Parts = Text.Split('\n');
    for (int i = 0; i < Parts.Length; i++)
    {
      if (i > 0)
      {
        if (!LineOpen) ListBox.Items.Add("");
        LineOpen = false;
      }
      if (Parts[i].Length == 0) continue;
      string Line = LineOpen ? (string)ListBox.Items[ListBox.Items.Count - 1] : "";
      foreach (char c in Parts[i])
        Line = (c != '\b') ? Line + c : (Line.Length > 0 ? Line.Substring(0, Line.Length - 1) : Line);
      if (LineOpen)
        ListBox.Items[ListBox.Items.Count - 1] = Line;
      else
        ListBox.Items.Add(Line);
      LineOpen = true;
    }
    if (ListBox.Items.Count > 0) ListBox.TopIndex = ListBox.Items.Count - 1;
  } // WriteLo

  public void Clear()
  {
    ListBox.Items.Clear();
    LineOpen = false;
  } // Clear

} // class ListBoxLogger

} // namespace Dallatix
