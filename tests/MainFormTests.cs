/*
 * Tests the main window against settings written to the config file before each load. A loopback
 * UDP receiver, whose port goes in SEND_PORT, stands for the show, and a pseudo-terminal stands
 * for the device. WithMainForm loads the window, runs the test while boxes are handed to a user
 * action, and always closes the window and waits for its reconnect loop. Mono does not raise
 * serial port events, so Raise calls the port's non-public On… method from a thread of its own, as
 * the .NET Framework would.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace InteractU.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Commands are appended verbatim after the four fixed lines, so each command line must end
        /// in a newline.
        /// </summary>
        private static string Settings(string devicePort, int sendPort = 9, string commands = "CMD=0=/show/start\n")
        {
            return "DEVICE_PORT=" + devicePort + "\nIPADDRESS=127.0.0.1\nSEND_PORT=" + sendPort + "\nLISTEN_PORT=7001\n" + commands;
        }

        /// <summary>
        /// Runs test on the main window loaded with settings, then closes the window. Returns the
        /// captions of the windows shown while it loads and test runs, each handed to user (by
        /// default closed); a box that the closing shows is not counted.
        /// </summary>
        private static List<string> WithMainForm(string settings, Action<MainForm> test, Action<Form> user = null)
        {
            // The file is written and read before the window exists, so loading sees these values.
            Helpers.Configure(settings);
            MainForm form = null;
            try
            {
                return Helpers.WithUser(user ?? (box => box.Close()), () =>
                {
                    form = Helpers.LoadMainForm();
                    test(form);
                });
            }
            finally
            {
                // The form is null only if creating or loading it threw; otherwise it is closed
                // even when the test fails, so no reconnect loop outlives the test.
                if (form != null)
                {
                    Helpers.Close(form);
                }
            }
        }

        /// <summary>
        /// As WithMainForm, with the device at a pseudo-terminal, once the reconnect loop has
        /// opened it and written "*A#" to it.
        /// </summary>
        private static void WithDevice(int sendPort, string commands, Action<MainForm, Pty> test)
        {
            using (Pty device = new Pty())
            {
                // The read starts before the window loads so that the greeting the loop writes
                // right after opening is caught.
                var written = device.Read();
                WithMainForm(Settings(device.SlaveName, sendPort, "CMD=0=/show/start\n" + commands), form =>
                {
                    // Both the bytes on the pseudo-terminal and the log line are awaited, since
                    // the loop opens and writes from its own thread.
                    Assert.True(Helpers.WaitFor(() => written.IsCompleted && Helpers.Log(form).Contains("-> Hw: sent: *A#")));
                    Assert.Equal("*A#", written.Result);
                    test(form, device);
                });
            }
        }

        /// <summary>
        /// Raises a serial port event from a thread of its own, as the .NET Framework does; Mono never does.
        /// </summary>
        private static void Raise(SerialPort port, string onEvent, Type argsType, object kind)
        {
            // The event-args constructors are non-public, so reflection builds them around kind,
            // such as SerialData.Chars or SerialError.Frame.
            object args = Activator.CreateInstance(argsType, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { kind }, null);
            Thread thread = new Thread(() => Helpers.Call(port, onEvent, args));
            thread.Start();
            // WaitFor keeps pumping this thread's messages, unlike Join, so a handler that invokes
            // onto the window can still finish.
            Assert.True(Helpers.WaitFor(() => !thread.IsAlive));
        }

        [Fact]
        public void LoadingLogsTheSettingsAndSendsTheFirstCommandOfCodeZero()
        {
            using (UdpClient show = Helpers.Receiver())
            {
                int port = Helpers.Port(show);
                WithMainForm(Settings("COM1", port, "CMD=0=/show/start\nCMD=0=/show/other\n"), form =>
                {
                    // Of the two code-0 commands only the first is sent, with argument 1; Received
                    // also checks each datagram holds one int32.
                    Assert.True(Helpers.WaitFor(() => show.Available > 0));
                    Assert.Equal(new[] { "/show/start 1" }, Helpers.Received(show));
                    foreach (string line in new[] { "-> Hw: port = COM1", "-> Sw: ip = 127.0.0.1", "-> Sw: in port = 7001", "-> Sw: out port = " + port, "-> Sw: /show/start" })
                    {
                        Assert.Contains(line, Helpers.Log(form));
                    }
                });
            }
        }

        [Fact]
        public void WithoutCodeZeroCommandsNotFoundShows()
        {
            // With no code-0 command, loading shows exactly one box, captioned Error.
            Assert.Equal(new[] { "Error" }, WithMainForm(Settings("COM1", 9, "CMD=1=/one\n"), form => { }));
        }

        [Fact]
        public void TheDeviceIsOpenedAndGreetedAndHomeShowsItConnected()
        {
            WithDevice(9, "", (form, device) =>
            {
                Assert.Contains("-> Hw: connected.", Helpers.Log(form));
                Assert.Equal("Hardware Connected Succesfully!", Helpers.Field<Label>(form, "lblStatus").Text);
                SerialPort port = Helpers.Field<SerialPort>(form, "serialPort");
                // The device port must be set to 9600 baud with no handshake.
                Assert.Equal(new object[] { 9600, Handshake.None }, new object[] { port.BaudRate, port.Handshake });
            });
        }

        [Fact]
        public void AnAbsentDeviceIsLoggedOnceHoweverManyRoundsPass()
        {
            WithMainForm(Settings("COM1"), form =>
            {
                // A condition that is never true makes WaitFor just pump for 4.5 seconds, letting
                // the reconnect loop fail repeatedly.
                Helpers.WaitFor(() => false, 4500);

                // The disconnect is logged once, not once per failed round.
                Assert.Equal(1, Helpers.Count(Helpers.Log(form), "Hw: disconnected."));
                Assert.Equal("Hardware not found!", Helpers.Field<Label>(form, "lblStatus").Text);
            });
        }

        [Fact]
        public void AnEmptyDevicePortShowsOneBox()
        {
            // An empty DEVICE_PORT gives one Error box in 4.5 seconds, not one per round of the
            // loop.
            Assert.Equal(new[] { "Error" }, WithMainForm(Settings(""), form => Helpers.WaitFor(() => false, 4500)));
        }

        [Fact]
        public void DeviceCodesSendEveryMappedCommandAndUnmappedCodesNothing()
        {
            using (UdpClient show = Helpers.Receiver())
            {
                WithDevice(Helpers.Port(show), "CMD=12=/cue/12\nCMD=12=/light/12\nCMD=7=/cue/7\n", (form, device) =>
                {
                    SerialPort port = Helpers.Field<SerialPort>(form, "serialPort");
                    // Two codes in one read, then a code with no mapping, then a code split over two reads.
                    foreach (string bytes in new[] { "12\r\n7\r\n", "99\r\n", "1", "2\r\n" })
                    {
                        device.Send(bytes);
                        // Waiting until exactly this chunk is pending makes each event see one
                        // read; e.g. "1" then "2\r\n" must still be joined into code 12.
                        Assert.True(Helpers.WaitFor(() => port.BytesToRead == bytes.Length));
                        Raise(port, "OnDataReceived", typeof(SerialDataReceivedEventArgs), SerialData.Chars);
                    }

                    // Codes 12, 7, then 12 again send every mapped command in file order with
                    // argument 1; 99 has no mapping, so it only appears in the log.
                    Assert.Equal(new[] { "/show/start 1", "/cue/12 1", "/light/12 1", "/cue/7 1", "/cue/12 1", "/light/12 1" }, Helpers.Received(show));
                    Assert.Contains("-> Sw: /cue/7\n", Helpers.Log(form));
                    Assert.Contains("-> Hw: received: 99\n", Helpers.Log(form));
                });
            }
        }

        [Fact]
        public void ClosingTheWindowClosesThePortAndLogsIt()
        {
            WithDevice(9, "", (form, device) =>
            {
                SerialPort port = Helpers.Field<SerialPort>(form, "serialPort");
                Thread loop = Helpers.Field<Thread>(form, "thread");

                // Close returns only after the port is closed and the disconnect is logged, before
                // the loop has ended.
                form.Close();

                Assert.False(port.IsOpen);
                Assert.EndsWith("-> Hw: disconnected.\n", Helpers.Log(form));
                Assert.True(Helpers.WaitFor(() => !loop.IsAlive));
                // Checked again after the loop has ended, so the loop did not reopen the port in
                // between.
                Assert.False(port.IsOpen);
            });
        }

        [Fact]
        public void SerialErrorsAreLogged()
        {
            WithMainForm(Settings("COM1"), form =>
            {
                // No device needs to be open: the error handler is driven directly, and only the
                // log prefix is checked.
                Raise(Helpers.Field<SerialPort>(form, "serialPort"), "OnErrorReceived", typeof(SerialErrorReceivedEventArgs), SerialError.Frame);

                Assert.Contains("-> Serial Error: ", Helpers.Log(form));
            });
        }

        [Fact]
        public void MinimizeAppMinimisesEveryOpenForm()
        {
            // The main window is not shown here, as that asks for the key: two other forms are open.
            InputDialogueBox[] others = { new InputDialogueBox(), new InputDialogueBox() };
            // The user action leaves every window open, so the two extra forms stay visible for
            // the minimise.
            WithMainForm(Settings("COM1"), form =>
            {
                foreach (InputDialogueBox other in others)
                {
                    other.Show();
                }

                // OnClick is protected on Button, so Call raises Click as a press would.
                Helpers.Call(Helpers.Field<Button>(form, "btnMinimise"), "OnClick", EventArgs.Empty);

                Assert.True(Helpers.WaitFor(() => others.All(other => other.WindowState == FormWindowState.Minimized)));
            }, other => { });
            // The extra forms are closed here, as the user action above left them open.
            foreach (InputDialogueBox other in others)
            {
                other.Close();
            }
        }
    }
}
