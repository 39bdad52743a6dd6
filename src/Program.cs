/*
 * Startup order: the config file is made sure of and read, its network values are copied into
 * Sender, and only then is MainForm run, since MainForm and Sender both use these static values.
 */
using System;
using System.Windows.Forms;

namespace InteractU
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            FileClass fileClass = new FileClass();
            fileClass.createConfigFile();
            fileClass.readConfig();

            Sender.ipaddress = FileClass.ipaddress;
            Sender.in_port = FileClass.in_port;
            Sender.out_port = FileClass.out_port;

            Console.WriteLine(Sender.ipaddress + "|" + Sender.out_port + "|" + Sender.in_port);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
