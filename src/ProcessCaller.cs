/*
 * Runs an external program as an AsyncOperation and streams its output as text events. DoWork
 * starts the process without a shell or window, hands stdout and stderr to two background readers,
 * polls until the process exits and then records ExitCode. Both readers split the text into pieces
 * and raise the same StdOutReceived event through FireAsync, so error output arrives through that
 * event as well.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Dallatix.AppBlaster;

public class AlreadyRunningException : ApplicationException
{
    public AlreadyRunningException() : base("Asynchronous operation already running")
    {
    }
}

public class DataReceivedEventArgs: EventArgs
{
    public String Text;

    public DataReceivedEventArgs(String text)
    {
        Text = text;
    }
}

public class ProcessCaller: AsyncOperation
{
    public String FileName;
    public String Arguments;
    /// <summary>
    /// Interval in milliseconds between the exit checks in DoWork.
    /// </summary>
    public Int32 SleepTime = 500;
    public String WorkingDirectory;
    public Int32 ExitCode;

    private Process process;

    public event DataReceivedHandler StdOutReceived;

    public ProcessCaller(ISynchronizeInvoke isi) : base(isi)
    {
    }

    protected override void DoWork()
    {
        process = new Process();
        // Process quotes the file name itself; Mono does not find a program whose name is quoted.
        process.StartInfo.FileName = FileName.Trim('"');
        process.StartInfo.Arguments = Arguments;
        process.StartInfo.WorkingDirectory = WorkingDirectory;
        process.StartInfo.RedirectStandardOutput = true;
        process.StartInfo.RedirectStandardError = true;
        process.StartInfo.UseShellExecute = false;
        process.StartInfo.CreateNoWindow = true;
        process.EnableRaisingEvents = true;
        process.Start();

        // Each stream is read on its own delegate call, so neither blocks the other or the exit
        // polling.
        new MethodInvoker(ReadStdOut).BeginInvoke(null, null);
        new MethodInvoker(ReadStdErr).BeginInvoke(null, null);

        while (!process.HasExited)
        {
            Thread.Sleep(SleepTime);
        }

        ExitCode = process.ExitCode;
        return;
    }

    /// <summary>
    /// Fires the text gathered so far whenever a backspace or newline arrives, then fires that
    /// character on its own, and drops carriage returns; at end of stream the remainder is fired
    /// even if it is empty. For "ab\r\ncd" the events are "ab", "\n", then "cd".
    /// </summary>
    private void ReadStream(StreamReader sr)
    {
        String s = "";
        while (true)
        {
            int i = sr.Read();

            if (i < 0) {
                FireAsync(StdOutReceived, this, new DataReceivedEventArgs(s));
                break;
            }

            char c = (char)i;
            if ((c == '\b') || (c == '\n'))
            {
                if (s.Length > 0)
                {
                    FireAsync(StdOutReceived, this, new DataReceivedEventArgs(s));
                    s = "";
                }
                FireAsync(StdOutReceived, this, new DataReceivedEventArgs(c.ToString()));
            }
            else if (c == '\r')
            {
                // just skip CR
            }
            else
            {
                s += c;
            }
        }
        return ;
    }

    protected virtual void ReadStdOut()
    {
        ReadStream(process.StandardOutput);
    }

    protected virtual void ReadStdErr()
    {
        ReadStream(process.StandardError);
    }

}
