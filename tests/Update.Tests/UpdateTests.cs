using System.Diagnostics;
using StringResources;
using Xunit;

namespace Update.Tests
{
    public class UpdateTests
    {
        // Runs the service helper the way a user does and returns its exit code (its low byte).
        static int Run(string args)
        {
            var exe = typeof(Zenvidex.Fenvolin.Update.Program).Assembly.Location;
            var p = Process.Start(new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + exe + "\" " + args)
                                  { UseShellExecute = false });
            p.WaitForExit();
            return p.ExitCode;
        }

        [Fact]
        public void WrongArguments_GiveTheirExitCodes()
        {
            // Neither two arguments nor none.
            Assert.Equal(-3 & 0xFF, Run("a b c"));
            // The start verb with a service name outside the SQL Server prefix.
            Assert.Equal(-2 & 0xFF, Run(StringTable.GetString(0) + " Other"));
        }
    }
}
