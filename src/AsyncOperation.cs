using System;
using System.ComponentModel;
using System.Threading;

namespace Dallatix.AppBlaster;

/// <summary>
/// Runs DoWork on a worker thread. Completed or Failed is raised on the thread of the
/// ISynchronizeInvoke target once DoWork returns or throws; IsDone is set after that.
/// </summary>
public abstract class AsyncOperation
{
    private readonly ISynchronizeInvoke isi;
    private volatile bool isDone = true;

    public event EventHandler Completed;
    public event ThreadExceptionEventHandler Failed;

    protected AsyncOperation(ISynchronizeInvoke isi)
    {
        this.isi = isi;
    }

    public bool IsDone
    {
        get { return isDone; }
    }

    public void Start()
    {
        if (!isDone)
        {
            throw new AlreadyRunningException();
        }
        isDone = false;
        Thread thread = new Thread(Run);
        thread.IsBackground = true;
        thread.Start();
    }

    private void Run()
    {
        try
        {
            DoWork();
            FireAsync(Completed, this, EventArgs.Empty);
        }
        catch (Exception e)
        {
            FireAsync(Failed, this, new ThreadExceptionEventArgs(e));
        }
        isDone = true;
    }

    protected abstract void DoWork();

    /// <summary>
    /// Calls the handlers on the target's thread without waiting for them, or directly when the
    /// target needs no invoke.
    /// </summary>
    protected void FireAsync(Delegate handler, params object[] args)
    {
        if (handler == null)
        {
            return;
        }
        if ((isi != null) && isi.InvokeRequired)
        {
            isi.BeginInvoke(handler, args);
        }
        else
        {
            handler.DynamicInvoke(args);
        }
    }
}
