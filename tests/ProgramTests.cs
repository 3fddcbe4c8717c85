using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Jalvefen.Windows.WorkingSetProcessManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the program's own code in this process; the stand-ins in stubs/ are loaded by the
    /// run settings that Tests.csproj writes, and their reports on standard error are read back.
    /// </summary>
    public class ProgramTests
    {
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int close(int fd);

        /// <summary>Standard error of the native stand-ins, written while the action runs.</summary>
        internal static string NativeStderr(Action action)
        {
            string path = Path.GetTempFileName();
            using (FileStream file = File.Open(path, FileMode.Create))
            {
                int saved = dup(2);
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                try { action(); }
                finally { dup2(saved, 2); close(saved); }
            }
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        /// <summary>
        /// Starts a copy of sleep under a name no other process has; one started through a shell
        /// is not Mono's own, so Mono denies its working-set limits.
        /// </summary>
        internal static Process StartNamed(string name, bool viaShell = false)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            if (!File.Exists(path)) File.Copy("/bin/sleep", path); // a copy still running cannot be overwritten
            if (!viaShell) return Process.Start(path, "60");
            var sh = new ProcessStartInfo("/bin/sh", "-c \"" + path + " 60 >/dev/null & echo $!\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process shell = Process.Start(sh))
            {
                int pid = int.Parse(shell.StandardOutput.ReadLine());
                shell.WaitForExit(); // the search must not meet the shell while it exits
                return Process.GetProcessById(pid);
            }
        }

        /// <summary>How many times the part occurs in the stand-ins' standard error.</summary>
        internal static int Count(string stderr, string part = "SetProcessWorkingSetSize(")
        {
            return stderr.Split(new[] { part }, StringSplitOptions.None).Length - 1;
        }

        static void Main(params string[] args)
        {
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        [Fact]
        public void Ra_TrimsEachMatchByPidAndByNameFragment()
        {
            using (Process byName = StartNamed("wsraname"))
            using (Process byPid = StartNamed("wsrapid"))
            {
                string stderr = NativeStderr(() => Main("-ra", "RANAM||" + byPid.Id));
                byName.Kill(); byPid.Kill();
                byName.WaitForExit(); byPid.WaitForExit();
                Assert.Equal(2, Count(stderr));
                Assert.Equal(2, Count(stderr, "min=-1, max=-1"));
            }
        }

        [Fact]
        public void Ra_UnknownPidIsNotRetriedAsName_AndNoFlagDoesNothing()
        {
            using (Process p = StartNamed("ws999999"))
            {
                Assert.Equal(0, Count(NativeStderr(() => Main("-ra", "999999"))));
                Assert.Equal(0, Count(NativeStderr(() => Main("ws999999"))));
                p.Kill();
                p.WaitForExit();
            }
        }

        [Fact]
        public void Arguments_ReadFlagValuesAndFlagsWithoutValue()
        {
            Arguments a = new Arguments(new[] { "-ra", "a|b", "-sfw" });
            Assert.Equal("a|b", a[CommandLine.ra]);
            Assert.True(a.HasCmd(CommandLine.sfw));
            Assert.Equal("", a[CommandLine.sfw]);

            a = new Arguments(new[] { "-ra", "-sfw" });
            Assert.Equal("", a[CommandLine.ra]);
            Assert.True(a.HasCmd(CommandLine.sfw));

            a = new Arguments(new[] { "x", "-RA" });
            Assert.False(a.HasCmd(CommandLine.ra));
            Assert.Equal("", a[CommandLine.ra]);
        }
    }
}
