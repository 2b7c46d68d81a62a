// Stand-in for the plug-in's online service: usage Service.exe PORT [DEVICE...], listening on loopback.
// Per request line: type 16 gives the drawing (fileName) its primary id; type 17 answers 0 with no
// registered device, 2 with a message while the drawing has no primary id, else 1; other lines get an empty reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Service
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int devices = args.Length - 1;
            Dictionary<string, int> primaryIds = new Dictionary<string, int>();
            TcpListener listener = new TcpListener(IPAddress.Loopback, Convert.ToInt32(args[0]));
            listener.Start();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    string line = new StreamReader(client.GetStream()).ReadLine() ?? "";
                    Dictionary<string, string> request = line.Split('&').Select(part => part.Split('='))
                        .ToDictionary(pair => Uri.UnescapeDataString(pair[0]), pair => Uri.UnescapeDataString(pair.Last()));
                    string type, fileName, reply = "";
                    request.TryGetValue("requestType", out type);
                    request.TryGetValue("fileName", out fileName);
                    int id;
                    if (type == "16")
                    {
                        if (!primaryIds.TryGetValue(fileName, out id))
                            primaryIds[fileName] = id = primaryIds.Count + 1;
                        reply = id.ToString();
                    }
                    else if (type == "17")
                        reply = devices == 0 ? "0" : !primaryIds.ContainsKey(fileName) ? "2&" + Uri.EscapeDataString("Share the drawing online first.") : "1";
                    StreamWriter writer = new StreamWriter(client.GetStream());
                    writer.WriteLine(reply);
                    writer.Flush();
                }
            }
        }
    }
}
