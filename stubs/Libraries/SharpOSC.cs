// Stand-in for the SharpOSC library (OscMessage, UDPSender), which no registry here serves. It
// encodes an OSC 1.0 message with int32 arguments and sends it as one UDP datagram.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SharpOSC
{
    public class OscMessage
    {
        public string Address;

        public List<object> Arguments;

        public OscMessage(string address, params object[] args)
        {
            Address = address;
            Arguments = new List<object>(args);
        }

        /// <summary>
        /// Address, then "," and one type tag per argument, each a NUL-terminated string padded to
        /// a multiple of 4 bytes; then each argument, an int32 in big-endian order.
        /// </summary>
        public byte[] GetBytes()
        {
            List<byte> bytes = new List<byte>();
            String tags = ",";
            foreach (object arg in Arguments)
            {
                if (!(arg is int))
                {
                    throw new NotSupportedException("OSC argument type not supported: " + arg);
                }
                tags += "i";
            }
            AddString(bytes, Address);
            AddString(bytes, tags);
            foreach (int arg in Arguments)
            {
                bytes.AddRange(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(arg)));
            }
            return bytes.ToArray();
        }

        private static void AddString(List<byte> bytes, string text)
        {
            bytes.AddRange(Encoding.ASCII.GetBytes(text));
            do
            {
                bytes.Add(0);
            }
            while (bytes.Count % 4 != 0);
        }
    }

    /// <summary>
    /// Holds one UDP socket from its creation until Close.
    /// </summary>
    public class UDPSender
    {
        private readonly string address;

        private readonly int port;

        private readonly UdpClient client = new UdpClient();

        public UDPSender(string address, int port)
        {
            this.address = address;
            this.port = port;
        }

        public void Send(OscMessage message)
        {
            byte[] data = message.GetBytes();
            client.Send(data, data.Length, address, port);
        }

        public void Close()
        {
            client.Close();
        }
    }
}
