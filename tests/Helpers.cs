using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Forms, the settings and the serial port are shared by the whole program: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InteractU.Tests
{
    static class Helpers
    {
        public static string ConfigPath
        {
            get { return Path.Combine(new FileClass().getPath(), FileClass.config_file_name); }
        }

        /// <summary>
        /// Writes the settings file and reads it, then hands the values to Sender as Program.Main does.
        /// </summary>
        public static void Configure(string settings)
        {
            File.WriteAllText(ConfigPath, settings);
            new FileClass().readConfig();
            Sender.ipaddress = FileClass.ipaddress;
            Sender.out_port = FileClass.out_port;
            Sender.in_port = FileClass.in_port;
        }

        /// <summary>
        /// The main window after a right key: MainForm_Load's own next step, loadFormData.
        /// </summary>
        public static MainForm LoadMainForm()
        {
            MainForm form = new MainForm();
            IntPtr handle = form.Handle;
            Call(form, "loadFormData");
            return form;
        }

        /// <summary>
        /// Closes the window and waits until its reconnect loop has ended, closing the boxes that
        /// the loop shows meanwhile, so that no loop outlives its test. The window is closed while
        /// the loop waits: under Mono, an abort that comes while the loop opens the port ends the
        /// open before the port's stream keeps its descriptor, and that stream's finalizer then
        /// closes descriptor 0, which the runtime still counts as its own and later aborts on.
        /// </summary>
        public static void Close(MainForm form)
        {
            Thread loop = Field<Thread>(form, "thread");
            WaitFor(() => !loop.IsAlive || (loop.ThreadState & ThreadState.WaitSleepJoin) != 0);
            WithUser(box => box.Close(), () =>
            {
                form.Close();
                WaitFor(() => !loop.IsAlive);
            });
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(owner, args);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static string Log(MainForm form)
        {
            return Field<TextBox>(form, "textBoxTerminal").Text;
        }

        public static int Count(string text, string part)
        {
            return text.Split(new[] { part }, StringSplitOptions.None).Length - 1;
        }

        /// <summary>
        /// Pumps this thread's messages, as its message loop would, until done is true.
        /// </summary>
        public static bool WaitFor(Func<bool> done, int milliseconds = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Runs action while a timer of this thread hands each window that opens to user, on the
        /// window's own thread, as a user at the screen would act on it. Returns the captions seen.
        /// </summary>
        public static List<string> WithUser(Action<Form> user, Action action)
        {
            List<string> captions = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToArray())
                    {
                        captions.Add(form.Text);
                        form.BeginInvoke(new Action(() => user(form)));
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        public static UdpClient Receiver()
        {
            return new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        }

        public static int Port(UdpClient udp)
        {
            return ((IPEndPoint)udp.Client.LocalEndPoint).Port;
        }

        /// <summary>
        /// Decodes the OSC messages waiting on udp as "address argument" lines.
        /// </summary>
        public static List<string> Received(UdpClient udp)
        {
            List<string> messages = new List<string>();
            while (udp.Available > 0)
            {
                IPEndPoint from = null;
                byte[] data = udp.Receive(ref from);
                int end = Array.IndexOf(data, (byte)0);
                int tags = (end + 4) & ~3;
                Assert.Equal(",i\0\0", Encoding.ASCII.GetString(data, tags, 4));
                Assert.Equal(tags + 8, data.Length);
                messages.Add(Encoding.ASCII.GetString(data, 0, end) + " " + IPAddress.NetworkToHostOrder(BitConverter.ToInt32(data, tags + 4)));
            }
            return messages;
        }
    }

    /// <summary>
    /// A pseudo-terminal in the place of the device's serial port: the program opens SlaveName.
    /// </summary>
    sealed class Pty : IDisposable
    {
        [DllImport("libc")]
        private static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termios, IntPtr winsize);

        [DllImport("libc")]
        private static extern IntPtr ttyname(int fd);

        [DllImport("libc")]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc")]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc")]
        private static extern int close(int fd);

        private readonly int master;

        private readonly int slave;

        public Pty()
        {
            Assert.Equal(0, openpty(out master, out slave, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero));
            SlaveName = Marshal.PtrToStringAnsi(ttyname(slave));
        }

        public string SlaveName { get; private set; }

        public void Send(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            write(master, bytes, (IntPtr)bytes.Length);
        }

        /// <summary>
        /// Starts one read of what the program writes to the device.
        /// </summary>
        public System.Threading.Tasks.Task<string> Read()
        {
            return System.Threading.Tasks.Task.Run(() =>
            {
                byte[] buffer = new byte[256];
                int count = (int)read(master, buffer, (IntPtr)buffer.Length);
                return count > 0 ? Encoding.ASCII.GetString(buffer, 0, count) : "";
            });
        }

        public void Dispose()
        {
            close(slave);
            close(master);
        }
    }
}
