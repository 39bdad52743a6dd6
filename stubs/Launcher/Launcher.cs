// Stand-in for the DataReceived event of the .NET Framework's SerialPort, which Mono never raises.
// It runs InteractU's own Program.Main in this process and, from a thread of its own, raises
// DataReceived on each open serial port of the program's open forms while bytes wait there.
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Launcher
{
    static class Launcher
    {
        [STAThread]
        static void Main()
        {
            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Assembly program = Assembly.LoadFrom(Path.Combine(folder, "InteractU.exe"));
            new Thread(RaiseDataReceived) { IsBackground = true }.Start();
            program.GetType("InteractU.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        private static void RaiseDataReceived()
        {
            MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            object[] args = { Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null) };
            while (true)
            {
                try
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(SerialPort)))
                        {
                            SerialPort port = (SerialPort)field.GetValue(form);
                            if (port.IsOpen && port.BytesToRead > 0)
                            {
                                onDataReceived.Invoke(port, args);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Launcher: " + ex.Message);
                }
                Thread.Sleep(50);
            }
        }
    }
}
