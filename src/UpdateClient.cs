/*
 * Fetches installer files from an update server. The server's address is looked up once per
 * instance over HTTP, then a fresh TCP connection is opened for every requested file. Each request
 * runs a short line-based handshake and then reads a length-prefixed file.
 */
using System;
using System.Net.Sockets;
using System.IO;

namespace SelmeRex
{
    public class UpdateClient{

        #region Variables

        public string host;
        public int port;
        public string login;
        #endregion

        #region Constructor

        public UpdateClient()
        {       
            using (System.Net.WebClient webClient = new System.Net.WebClient())
            {
                // The reply must have the form host:port; for example, somehost:4000 gives port
                // 4000. The environment variable, when set, replaces the built-in lookup address.
                String serversInfo = webClient.DownloadString(Environment.GetEnvironmentVariable("ANALYZER_HOST_URL") ?? "http://updates.example/analyzerHost.php");
                String[] parts = serversInfo.Split(':');
                host = parts[0];
                port = int.Parse(parts[1]);
            }
        }
        #endregion

        #region update

        public byte[] getCurrentFile(FileType fileType)
        {
            NetworkStream networkStream;
            StreamReader sr;
            StreamWriter sw;
            TcpClient tcpClient;
            try
            {
                Console.WriteLine("Connecting to Master on (" + host + ", port:" + port + ")");
                tcpClient = new TcpClient(host, port);

                networkStream = tcpClient.GetStream();
                sr = new StreamReader(networkStream);
                sw = new StreamWriter(networkStream);
                sw.AutoFlush = true;

                if (tcpClient.Connected)
                {
                    Console.WriteLine("Connected");
                }
                else return new byte[1];
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
          
            try
            {
                // The server sends nick and receives AutoUpdate; in reply. It then sends
                // SpecifyFunction and receives AutoUpdate; plus the enum member name, for example
                // AutoUpdate;ClientDLL, after which the file bytes follow.
                String str = sr.ReadLine();
                if (str.Equals("nick"))
                {
                    sw.WriteLine("AutoUpdate;");
                }
                str = sr.ReadLine();
                if (str.Equals("SpecifyFunction"))
                {
                    sw.WriteLine("AutoUpdate;" + fileType.ToString());
                    return UsefulFunctions.getFile(networkStream);
                }
            }
            finally
            {
                tcpClient.Close();
            }
            // Reached when the second server line is not SpecifyFunction; by this point the
            // finally block has already closed the connection.
            throw new InvalidDataException("Unexpected reply from the update server");
        }
        #endregion
    }
}
