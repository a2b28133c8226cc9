using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace Dallatix.AppBlaster.Tests
{
    public class ProcessCallerTests
    {
        [Fact]
        public void RunsProcessRelaysOutputAndReportsExitCode()
        {
            ProcessCaller Caller = new ProcessCaller(null);
            Caller.FileName = "/bin/sh";
            Caller.Arguments = "-c \"echo hello; echo oops 1>&2; exit 3\"";
            Caller.WorkingDirectory = Path.GetTempPath();
            Caller.SleepTime = 10;
            StringBuilder Output = new StringBuilder();
            bool Completed = false;
            Caller.StdOutReceived += (sender, e) => { lock (Output) Output.Append(e.Text); };
            Caller.Completed += (sender, e) => Completed = true;

            Caller.Start();
            Stopwatch Watch = Stopwatch.StartNew();
            while (!Caller.IsDone || !Output.ToString().Contains("oops"))
            {
                Assert.True(Watch.ElapsedMilliseconds < 10000, "process did not finish");
                Thread.Sleep(10);
            }

            Assert.True(Completed);
            Assert.Equal(3, Caller.ExitCode);
            Assert.Contains("hello\n", Output.ToString());
        }
    }
}
