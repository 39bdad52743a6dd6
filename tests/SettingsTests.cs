/*
 * Tests how FileClass creates and reads the settings file and how Program.Main passes it on to
 * Sender. Lines are KEY=VALUE, and CMD lines take the form CMD=code=command. Every test writes the
 * shared file at Helpers.ConfigPath, then checks static fields of FileClass and Sender.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace InteractU.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The exact text Main writes when no settings file exists.
        /// </summary>
        private const string Defaults = "DEVICE_PORT=COM1\nIPADDRESS=127.0.0.1\nSEND_PORT=7000\nLISTEN_PORT=7001\nCMD=0=xxxxx\n";

        [Fact]
        public void MainCreatesTheMissingSettingsFileReadsItAndHandsItToSender()
        {
            // Deleting the file and blanking ipaddress ensure the checks below see a fresh
            // creation and read, not values left by earlier tests.
            File.Delete(Helpers.ConfigPath);
            FileClass.ipaddress = "";
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            List<string> windows;
            try
            {
                // The key dialog is cancelled, so the program ends without its main window.
                windows = Helpers.WithUser(form => (form as InputDialogueBox)?.Close(), () =>
                    typeof(MainForm).Assembly.GetType("InteractU.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("jalvoVan Sercurity", windows);
            Assert.Equal(Defaults, File.ReadAllText(Helpers.ConfigPath));
            Assert.Contains("127.0.0.1|7000|7001", output.ToString());
            Assert.Equal("COM1", FileClass.device_port);
            Assert.Equal(new object[] { "127.0.0.1", 7000, 7001 }, new object[] { Sender.ipaddress, Sender.out_port, Sender.in_port });
            Assert.Equal(new[] { "xxxxx" }, new FileClass().getCommandsById("0"));
        }

        [Fact]
        public void AnExistingSettingsFileIsNeverOverwritten()
        {
            File.WriteAllText(Helpers.ConfigPath, "IPADDRESS=127.0.0.3\n");

            // createConfigFile leaves an existing file untouched, however little it holds.
            new FileClass().createConfigFile();

            Assert.Equal("IPADDRESS=127.0.0.3\n", File.ReadAllText(Helpers.ConfigPath));
        }

        [Fact]
        public void EachBadLineShowsOneBoxAndReadingGoesOn()
        {
            // SEND_PORT=seven and a CMD line without a command each show one box; the lines after
            // them are still read.
            List<string> boxes = Helpers.WithUser(form => form.Close(), () =>
                Helpers.Configure("SEND_PORT=seven\nCMD=5\nIPADDRESS=127.0.0.2\nLISTEN_PORT=7101\nCMD=5=/go\n"));

            Assert.Equal(new[] { "Invalid Configuration", "Invalid Configuration" }, boxes);
            Assert.Equal("127.0.0.2", FileClass.ipaddress);
            Assert.Equal(7101, FileClass.in_port);
            Assert.Equal(new[] { "/go" }, new FileClass().getCommandsById("5"));
        }

        [Fact]
        public void CommandsMatchTheirCodeExactlyInFileOrder()
        {
            Helpers.Configure("CMD=1=/a\nCMD=12=/b\nCMD=1=/c\nCMD=A=/d\nCMD=1=/e=dropped\n");
            FileClass fileClass = new FileClass();

            // Codes match exactly and by case: 12 does not match 1, and A does not match a. A
            // third part after the command is dropped, so /e=dropped yields /e.
            Assert.Equal(new[] { "/a", "/c", "/e" }, fileClass.getCommandsById("1"));
            Assert.Equal(new[] { "/b" }, fileClass.getCommandsById("12"));
            Assert.Empty(fileClass.getCommandsById("a"));
            Assert.Empty(fileClass.getCommandsById("2"));
        }
    }
}
