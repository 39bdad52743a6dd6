/*
 * Sends one OSC message over UDP to ipaddress:out_port, creating and closing a new UDPSender on
 * each call. Errors are only written to the console and never reach the caller.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using SharpOSC;

namespace InteractU
{
    class Sender
    {
        public static String ipaddress;

        public static int out_port;

        public static int in_port;


        public static void send(string address, object value)
        {

            try
            {
                var message = new OscMessage(address, value); // see OSC specs for more details on using OSC addresses.

                // ipaddress and out_port must already be set, which Program.Main does before the
                // form runs.
                var sender = new UDPSender(ipaddress, out_port);

                sender.Send(message);
                sender.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex);
            }


        }


    }
}
