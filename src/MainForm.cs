/*
 * Main window that, after a key check on load, keeps a serial link to the hardware open. Each text
 * line the hardware sends is relayed as OSC commands looked up in the config. A background thread
 * calls openPort every two seconds while the port is closed. DataReceived runs on a port thread:
 * it collects bytes until CR or LF and passes each finished line to newMessage. The newMessage,
 * longMessage, newLog and newStatus methods move onto the UI thread with Invoke before they touch
 * controls. byteList carries partial lines across reads, while logList is rebuilt on each read and
 * flushed to the terminal by longMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;
using System.Diagnostics;
using System.Threading;

namespace InteractU
{
    public partial class MainForm : MetroForm
    {
        FileClass fileClass;
        /// <summary>
        /// Reconnect loop started in loadFormData and aborted when the form closes.
        /// </summary>
        Thread thread;
   
        /// <summary>
        /// Bytes of a line not yet ended by CR or LF; they are kept between DataReceived events, so
        /// a line split across two reads is joined.
        /// </summary>
        private List<byte> byteList = new List<byte>();
        /// <summary>
        /// Log lines gathered during one DataReceived call, written to the terminal together by
        /// longMessage.
        /// </summary>
        private List<string> logList = new List<string>();
       
        /// <summary>
        /// Last state passed to newStatus; openPort reads it so a disconnect is logged only when
        /// the state changes from connected.
        /// </summary>
        private bool oldStatus = false;
        /// <summary>
        /// Keeps the same port error box from appearing again on every two-second retry; reset
        /// after a successful open.
        /// </summary>
        private Boolean isErrorDislayed = false;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {       
            InputDialogueBox dialogue = new InputDialogueBox("jalvoVan Sercurity", "Enter Security key to start InteractU");
            // Cancelling the dialog exits the app; only a matching key continues to loadFormData.
            if (dialogue.ShowDialog() == DialogResult.OK)
            {
                String securityKey = dialogue.resultText;
                if (securityKey.Equals("SECURITY_KEY_1") || securityKey.Equals("SECURITY_KEY_2"))
                {
                    loadFormData();
                }
                else
                {
                    MetroMessageBox.Show(this, "Invalid Security Key", "Wrong Details", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Exit();
                }
            }
            else
            {
                Application.Exit();
            }
        }

        private void loadFormData()
        {
            textBoxTerminal.BackColor = System.Drawing.Color.White;

            newLog("Hw: port = " + FileClass.device_port);

            newLog("Sw: ip = " + FileClass.ipaddress);
            newLog("Sw: in port = " + FileClass.in_port);
            newLog("Sw: out port = " + FileClass.out_port);

            // Polls instead of waiting for an event: every 2000 ms, if the port is closed, whether
            // never opened or dropped, openPort tries again. IsBackground lets the process end
            // while this loop is still running.
            thread = new Thread((t) =>
            {
                while (true)
                {
                    if (!serialPort.IsOpen)
                    {
                        openPort();
                    }
                    Thread.Sleep(2000);
                }
            })
            {
                IsBackground = true
            };
            thread.Start();

            // getCommandsById reads the static commandList filled by readConfig in Program.Main,
            // so this instance holds no list of its own.
            fileClass = new FileClass();

            try
            {
                // Sends the first command listed under id 0 when the form loads. An empty list
                // makes list[0] throw ArgumentOutOfRangeException, which is reported as missing
                // commands.
                List<String> list = fileClass.getCommandsById("0");
                Sender.send(list[0], 1);
                newLog("Sw: " + list[0]);
            }
            catch (System.IO.IOException ex)
            {
                MetroMessageBox.Show(this, "Device not found !\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                MetroMessageBox.Show(this, "Commands not found !\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SerialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {

            // Cleared at the start so that longMessage flushes only the lines completed during
            // this call.
            logList.Clear();

            // Reads at least one byte, then goes on while bytes remain buffered. For example, '4',
            // '2', 13 produces the line "42" and sends the commands under id 42. A 10 that follows
            // finds byteList empty, so nothing is sent.
            do
            {
                byte value = (byte)serialPort.ReadByte();

                switch (value)
                {
                    case 10: // LineFeed
                    case 13: // CarriageReturn - received at the end of any command

                        // Decoded as ASCII; the line is trimmed before lookup but logged
                        // untrimmed.
                        String message = Encoding.ASCII.GetString(byteList.ToArray());
                        if (message.Length > 0)
                        {
                            Console.WriteLine("New Key " + message);
                            newMessage(message.Trim());
                            logList.Add("Hw: received: " + message);
                        }

                        byteList.Clear();

                        break;

                    default:
                        byteList.Add(value);
                        break;
                }
            }
            while (serialPort.BytesToRead > 0);
            longMessage();
        }

        /// <summary>
        /// From the port thread it calls itself again through Invoke, which waits until the UI
        /// thread has run it. Each command found for the line is sent over OSC with the value 1 and
        /// queued in logList.
        /// </summary>
        private void newMessage(string text)
        {
            if (this.InvokeRequired)
            {
                SetNewMessageCallback d = new SetNewMessageCallback(newMessage);

                try
                {
                    this.Invoke(d, new object[] { text });
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception: " + ex);
                }
            }
            else
            {
                try
                {
                    List<String> list = fileClass.getCommandsById(text);
                    Console.WriteLine("New Message:: " + text);
                    for (int i = 0; i < list.Count; i++)
                    {
                        Console.WriteLine("CMD: " + list[i]);
                        Sender.send(list[i], 1);
                        logList.Add("Sw: " + list[i]);
                    }
                    list.Clear();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception:" + ex);
                }
            }
        }

        private delegate void SetNewMessageCallback(string text);

        /// <summary>
        /// Writes every queued logList entry to the terminal, moving onto the UI thread the same
        /// way newMessage does.
        /// </summary>
        private void longMessage()
        {
            if (this.InvokeRequired)
            {
                SetLongMessageCallback d = new SetLongMessageCallback(longMessage);

                try
                {
                    this.Invoke(d, new object[] { });
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception: " + ex);
                }
            }
            else
            {
                try
                {
                    for (int i = 0; i < logList.Count; i++)
                    {
                        // The += rewrites the whole box. AppendText then adds a line break and
                        // moves the caret to the end, so ScrollToCaret brings the newest line into
                        // view.
                        textBoxTerminal.Text += "\n-> " + logList[i];
                        textBoxTerminal.AppendText(Environment.NewLine);
                        textBoxTerminal.ScrollToCaret();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception:" + ex);
                }
            }
        }

        private delegate void SetLongMessageCallback();

        /// <summary>
        /// Appends a single line to the terminal at once, from any thread, without going through
        /// logList.
        /// </summary>
        private void newLog(string text)
        {
            if (this.InvokeRequired)
            {
                SetLogCallback d = new SetLogCallback(newLog);

                try
                {
                    this.Invoke(d, new object[] { text });
                }
                catch (Exception ex)
                {
                    textBoxTerminal.Text += "-> Exception: " + ex;
                    textBoxTerminal.AppendText(Environment.NewLine);
                }
            }
            else
            {
                try
                {
                    textBoxTerminal.Text += "\n-> " + text;
                    textBoxTerminal.AppendText(Environment.NewLine);
                }
                catch (Exception ex)
                {
                    textBoxTerminal.Text += "\nException: " + ex;
                    textBoxTerminal.AppendText(Environment.NewLine);
                }
            }
        }

        private delegate void SetLogCallback(string text);

        private void newStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                SetStatusCallback d = new SetStatusCallback(newStatus);

                try
                {
                    this.Invoke(d, new object[] { status });
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception: " + ex);
                }
            }
            else
            {
                try
                {
                    // oldStatus is recorded first so openPort sees the new state. The old image is
                    // disposed before it is replaced.
                    oldStatus = status;
                    pictureBox.Image.Dispose();
                    if (status)
                    {
                        lblStatus.Text = "Hardware Connected Succesfully!";
                        pictureBox.Image = Properties.Resources.touch;
                    }
                    else
                    {
                        lblStatus.Text = "Hardware not found!";
                        pictureBox.Image = Properties.Resources.touch_bw;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception:" + ex);
                }
            }
        }

        private delegate void SetStatusCallback(bool status);

        private void SerialPort_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            newLog("Serial Error: " + e.EventType);
        }

        /// <summary>
        /// Runs on the reconnect thread at 9600 baud with no handshake. Returns true only when Open
        /// succeeds, after which it writes "*A#" to the device.
        /// </summary>
        private bool openPort()
        {
            bool portConValue = false;
            try
            {
                serialPort.PortName = FileClass.device_port;
                serialPort.BaudRate = 9600;
                serialPort.Handshake = System.IO.Ports.Handshake.None;
                serialPort.Open();

                if (serialPort.IsOpen)
                {
                    isErrorDislayed = false;
                    portConValue = true;
                    newStatus(true);
                    //Device Connected
                    newLog("Hw: connected.");
                    newLog("Hw: sent: *A#");
                    serialPort.Write("*A#");
                }
                else
                {
                    portConValue = false;
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                if (!isErrorDislayed)
                {
                    // Runs through Invoke because this method runs on the reconnect thread, not
                    // the UI thread.
                    this.Invoke(new Action(() => MetroMessageBox.Show(this, ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                    isErrorDislayed = true;
                }
            }
            catch (ArgumentException)
            {
                if (!isErrorDislayed)
                {
                    this.Invoke(new Action(() => MetroMessageBox.Show(this, "Hardware Setting is not found in Config file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                    isErrorDislayed = true;
                }
            }
            catch (System.IO.IOException)
            {
                // This exception repeats on every poll while the device is absent. Each newLog
                // entry ends with a newline, so the last element of Lines is empty and the one
                // before it is the latest entry. The disconnect note is added only if that entry
                // is not already the note.
                if (!oldStatus)
                {
                    String oldLog = "";
                    // Lines is read through Invoke because this code runs on the reconnect thread.
                    String[] lines = (String[])this.Invoke(new Func<String[]>(() => textBoxTerminal.Lines));
                    if (lines.Any())
                    {
                        oldLog = lines[lines.Length - 2];
                        Console.WriteLine("### " + oldLog);
                    }

                    if (!oldLog.Equals("-> Hw: disconnected."))
                    {
                        newLog("Hw: disconnected.");
                    }
                }
                newStatus(false);
            }
            return portConValue;
        }

        private void closePort()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close();
                newLog("Hw: disconnected.");
                Console.WriteLine("Hardware Disconnected.");
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Aborting the loop first keeps it from reopening the port after closePort. The
                // NullReferenceException catch covers a close before loadFormData ran, while
                // thread is still null.
                thread.Abort();
                closePort();
            }
            catch (NullReferenceException ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void btnMinimise_Click(object sender, EventArgs e)
        {
            // Minimises every form in Application.OpenForms, not just this window.
            foreach (Form form in Application.OpenForms)
            {
                form.WindowState = FormWindowState.Minimized;
            }
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Setting LinkVisited to false.
            linkLabel.LinkVisited = false;

            // Navigating to the site.
            Process.Start("http://www.syravio.example");
        }

    }
}
