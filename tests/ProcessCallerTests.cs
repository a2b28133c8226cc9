/*
 * Runs a shell command through ProcessCaller and checks that its output lines are relayed through
 * StdOutReceived, that Completed fires and that the exit code is reported.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Dallatix.AppBlaster.Tests
{
    public class ProcessCallerTests
    {
        static int Lines(List<string> Output)
        {
            // Each relayed line ends with a separate "\n" entry, so this counts the lines that
            // have arrived complete.
            lock (Output) return Output.FindAll(Text => Text == "\n").Count;
        }

        [Fact]
        public void RunsProcessRelaysOutputAndReportsExitCode()
        {
            ProcessCaller Caller = new ProcessCaller(null);
            Caller.FileName = "/bin/sh";
            // The shell writes "hello" to stdout, "oops" to stderr and exits with 3; the test
            // expects both lines through StdOutReceived.
            Caller.Arguments = "-c \"echo hello; echo oops 1>&2; exit 3\"";
            Caller.WorkingDirectory = Path.GetTempPath();
            Caller.SleepTime = 10;
            List<string> Output = new List<string>();
            bool Completed = false;
            Caller.StdOutReceived += (sender, e) => { lock (Output) Output.Add(e.Text); };
            Caller.Completed += (sender, e) => Completed = true;

            Caller.Start();
            Stopwatch Watch = Stopwatch.StartNew();
            // Each line arrives as its text, then "\n" on its own; stdout and stderr interleave and
            // may still arrive after the process has ended.
            while (!Caller.IsDone || (Lines(Output) < 2))
            {
                // Bounds the wait at ten seconds so a hung process fails the test.
                Assert.True(Watch.ElapsedMilliseconds < 10000, "process did not finish");
                Thread.Sleep(10);
            }

            Assert.True(Completed);
            Assert.Equal(3, Caller.ExitCode);
            Assert.Contains("hello", Output);
            Assert.Contains("oops", Output);
        }
    }
}
