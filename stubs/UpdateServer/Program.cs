// Stand-in for the analyzer's update server, which can't be had here.
// Usage: UpdateServer.exe <http port> <folder of files>
// GET /analyzerHost.php on the http port answers "127.0.0.1:<tcp port>". On that TCP port it speaks
// UpdateClient's exchange: "nick", "SpecifyFunction", then the file named after the requested FileType
// from the folder, as a 4-byte little-endian length and the bytes; for a type with no file it closes.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string folder = args[1];
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() => { while (true) Serve(listener.AcceptTcpClient(), folder); }) { IsBackground = true }.Start();

            HttpListener http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            http.Start();
            Console.WriteLine("Update server stand-in on http port " + args[0] + ", tcp port " + port);
            while (true)
            {
                HttpListenerContext context = http.GetContext();
                byte[] answer = new byte[0];
                if (context.Request.Url.AbsolutePath == "/analyzerHost.php")
                {
                    answer = Encoding.ASCII.GetBytes("127.0.0.1:" + port);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        static void Serve(TcpClient client, string folder)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream);
                    StreamWriter writer = new StreamWriter(stream) { AutoFlush = true };
                    writer.WriteLine("nick");
                    reader.ReadLine();
                    writer.WriteLine("SpecifyFunction");
                    string request = reader.ReadLine();
                    string path = Path.Combine(folder, request.Substring(request.IndexOf(';') + 1));
                    if (!File.Exists(path))
                    {
                        return;
                    }
                    byte[] data = File.ReadAllBytes(path);
                    stream.Write(BitConverter.GetBytes(data.Length), 0, 4);
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
