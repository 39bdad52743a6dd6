/*
 * Loads the app's key=value settings file from the executable's folder into public static fields
 * that other classes read directly, and writes a default file first if none exists. readConfig
 * reads the file with File.ReadAllLines, so createConfigFile has to run first. readConfig is also
 * what creates commandList, so it must run before getCommandsById. CMD lines are kept as
 * "id=command" strings, so one id can map to several commands, which getCommandsById returns in
 * file order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace InteractU
{
    public class FileClass
    {
        // configs
        public static String config_file_name = "app_config.gcpack";
        public static String device_port = "";
      
        /// <summary>
        /// This text stays in place until readConfig reads an IPADDRESS line.
        /// </summary>
        public static String ipaddress = "no ip assigned";
        /// <summary>
        /// Both ports stay 0 unless readConfig reads a SEND_PORT or LISTEN_PORT line.
        /// </summary>
        public static int out_port = 0;
        public static int in_port = 0;

        public static String stop_command;
        public static String video_path;
     
        /// <summary>
        /// Null until readConfig runs, then holds entries such as "0=xxxxx" taken from the CMD
        /// lines.
        /// </summary>
        public static List<String> commandList;

        public void createConfigFile()
        {
         
            String path = getPath();
            String file = Path.Combine(path, config_file_name);
          
            // An existing config file is left as it is; the default text is written only when the
            // file is missing.
            if (!Directory.Exists(path))
            {
                createFile(file);
                File.WriteAllText(file, "DEVICE_PORT=COM1\nIPADDRESS=127.0.0.1\nSEND_PORT=7000\nLISTEN_PORT=7001\nCMD=0=xxxxx\n");
            }
            else
            {
                if (!File.Exists(file))
                {
                    File.WriteAllText(file, "DEVICE_PORT=COM1\nIPADDRESS=127.0.0.1\nSEND_PORT=7000\nLISTEN_PORT=7001\nCMD=0=xxxxx\n");
                }
                else
                {
                    Console.WriteLine("Files Exist");
                }
            }
        }

        public String getPath()
        {
            // Uses the folder of the running assembly, not the working directory, so the config is
            // found however the app is started.
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }
      
        public void createFile(String file_name)
        {
            String filePath = Path.Combine(getPath(), file_name);
            if (!File.Exists(filePath))
            {
                using (File.Create(filePath))
                {
                    Console.WriteLine("Created");
                }
            }
            else
            {
                Console.WriteLine("Files Exist");
            }
        }

        public void readConfig()
        {
           
            commandList = new List<string>();

            string path = Path.Combine(this.getPath(), config_file_name);
            Console.WriteLine("###### "+path);

            String[] lines = File.ReadAllLines(path);
            foreach (String l in lines)
            {
                Console.WriteLine(l);
                // Splitting on every '=' turns "CMD=0=xxxxx" into {"CMD","0","xxxxx"}; only s[1]
                // and s[2] are kept, so any further '=' in a command's text is dropped.
                String[] s = l.Split('=');
                // A known key with no value, or a port that is not a number, throws here; the
                // error box is shown for that line and parsing goes on with the next one. Unknown
                // keys and blank lines match no case and are skipped.
                try
                {
                    switch (s[0])
                    {
                        case "DEVICE_PORT":
                            device_port = s[1].Trim();
                            break;

                        case "IPADDRESS":
                            ipaddress = s[1].Trim();
                            break;

                        case "SEND_PORT":
                            out_port = Convert.ToInt32(s[1].Trim());
                            break;

                        case "LISTEN_PORT":
                            in_port = Convert.ToInt32(s[1].Trim());
                            Console.WriteLine("@@@@@@@@InPort " + in_port);
                            break;
                        case "CMD":
                            addDataToList(s[1] + "=" + s[2]);
                            break;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Error: Invalid setting in configuration.", "Invalid Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void addDataToList(String data)
        {
            commandList.Add(data);
        }

        /// <summary>
        /// Compares the id with the text before the first '='. For example, id "1" against "1=/a",
        /// "10=/b" and "1=/c" returns ["/a", "/c"]. The list is empty when nothing matches.
        /// </summary>
        public List<String> getCommandsById(String id)
        {
            List<String> comms = new List<string>();
            String key = id + "=";
            Console.WriteLine("KEY: " + key);

            for (int z = 0; z < commandList.Count; z++)
            {
                String[] s = commandList[z].Split('=');
                if ((s[0] + "=").Equals(key))
                {
                    comms.Add(s[1]);
                }
            }
            return comms;
        }
    }
}
