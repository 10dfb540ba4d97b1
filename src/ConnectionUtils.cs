using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace EyeVisionCheck
{
    public class ConnectionUtils
    {
        private string Connect9002 { get; set; }
        private string Connect443 { get; set; }
        private IPAddress ServerAddress { get; set; }

        public ConnectionUtils(IPAddress server)
        {
            this.ServerAddress = server;
            this.Connect9002 = "CONNECT " + server.ToString() + ":9001" + " HTTP/1.0";
            this.Connect443 = "CONNECT " + server.ToString() + ":443" + " HTTP/1.0";
        }

        public bool IsConnect(int port)
        {
            bool liResult = false;

            try
            {

                // InterNetwork sockets need an IPv4 server address.
                using (Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    IPEndPoint ep = new IPEndPoint(this.ServerAddress, port);
                    // This only limits reads; Connect waits for the system's own connect timeout.
                    sock.ReceiveTimeout = 1000;
                    // Refusal or timeout throws SocketException, which returns false below, and the
                    // using block still closes the socket.
                    sock.Connect(ep);
                    sock.Close();
                    liResult = true;
                }

            }
            catch (SocketException)
            {
                // The port cannot be reached, so the caller can try the next one.
                liResult = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return liResult;
        }

        public bool IsConnectUsedProxy(int port, System.Net.IPEndPoint proxy)
        {
            bool liResult = false;

            try
            {
                // Closing the socket at the end of the using block ends the connection to the proxy.
                using (Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    sock.ReceiveTimeout = 1000;
                    sock.Connect(proxy);

                    NetworkStream ns = new NetworkStream(sock);
                    StreamReader sr = new StreamReader(ns, System.Text.Encoding.GetEncoding("Shift_JIS"));
                    StreamWriter sw = new StreamWriter(ns, System.Text.Encoding.ASCII);

                    sw.AutoFlush = true;
                    sw.NewLine = Environment.NewLine;

                    // AutoFlush sends each line at once, and the blank line after the request line
                    // ends the header block, so the proxy can answer.
                    sw.WriteLine(port == 443 ? Connect443 : Connect9002);
                    sw.WriteLine("");
                    sw.WriteLine("");

                    // The tunnel counts as open only if the proxy's first line is a 200 status line,
                    // in HTTP/1.0 or 1.1; a proxy that closes first gives null, which counts as not open.
                    string status = sr.ReadLine() ?? string.Empty;
                    if( status.Contains("HTTP/1.0 200") || status.Contains("HTTP/1.1 200") )
                    {
                        liResult = true;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return liResult;
        }

    }
}
