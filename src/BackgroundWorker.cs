using System;
using System.Threading;
using System.Windows.Forms;

namespace Dallatix.AppBlaster;

/// <summary>
/// Runs an action on a worker thread while the caller keeps the user interface responsive and
/// waits for it; control is the window that waits. An exception thrown by the action is rethrown to the caller.
/// </summary>
public class BackgroundWorker
{
    public void Execute(Control control, Action action)
    {
        Exception error = null;
        Thread thread = new Thread(() =>
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                error = e;
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        while (!thread.Join(10))
        {
            Application.DoEvents();
        }
        // What the worker handed to the window's thread last is shown before the caller goes on.
        Application.DoEvents();
        if (error != null)
        {
            throw error;
        }
    }
}
