namespace EasyVoice_wsk.Tests
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class MainFormTests
    {
        // Runs the form as Program does; Application.Run returns only once the close timer closes it.
        private static string Run(string activeCalls)
        {
            Environment.SetEnvironmentVariable("SKYPE_ACTIVE_CALLS", activeCalls);
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Application.Run(new MainForm());
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void EachActiveCallGetsTheRecordedFileAsInput()
        {
            string file = Path.GetTempPath() + "output.wav";
            Assert.Equal(
                "Call 1 (alice): input callIoDeviceTypeFile = " + file + Environment.NewLine +
                "Call 2 (bob): input callIoDeviceTypeFile = " + file + Environment.NewLine,
                Run("alice,bob"));
        }

        [Fact]
        public void WithNoActiveCallNoInputIsSet()
        {
            // Setting a variable to "" unsets it, so "," stands for a running client with no handles.
            Assert.Equal("", Run(","));
        }
    }
}
