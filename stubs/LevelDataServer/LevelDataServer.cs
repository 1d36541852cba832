// Replacement for the level-data web service: it stores the body of each POST to the service's path as one line.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;

    /// <summary>
    /// Listens on the address of the URL that it is given and takes POSTs to that URL's path, also when they
    /// come through it as a proxy, with the whole URL in the request line.
    /// </summary>
    public sealed class LevelDataServer
    {
        private readonly TcpListener listener;
        private readonly string path;
        private readonly string file;
        private readonly object fileLock = new object();

        public LevelDataServer(Uri address, string file)
        {
            this.listener = new TcpListener(IPAddress.Parse(address.Host), address.Port);
            this.path = address.AbsolutePath;
            this.file = file;
        }

        public int Port
        {
            get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            this.listener.Start();
            Task.Run(this.Accept);
        }

        public void Stop()
        {
            this.listener.Stop();
        }

        private async Task Accept()
        {
            while (true)
            {
                var client = await this.listener.AcceptTcpClientAsync();
                var handled = Task.Run(() => this.Handle(client));
            }
        }

        private async Task Handle(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var head = new List<byte>();
                var next = new byte[1];
                while (head.Count < 4 || Encoding.ASCII.GetString(head.Skip(head.Count - 4).ToArray()) != "\r\n\r\n")
                {
                    if (await stream.ReadAsync(next, 0, 1) == 0)
                    {
                        return;
                    }

                    head.Add(next[0]);
                }

                var lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.None);
                var request = lines[0].Split(' ');
                var length = lines.Select(o => o.Split(new[] { ':' }, 2))
                    .Where(o => o.Length == 2 && o[0].Trim().Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                    .Select(o => int.Parse(o[1].Trim()))
                    .FirstOrDefault();

                var body = new byte[length];
                await stream.ReadExactlyAsync(body, 0, length);

                var target = request[1].StartsWith("/") ? new Uri(new Uri("http://localhost"), request[1]) : new Uri(request[1]);
                var status = "200 OK";
                if (request[0] != "POST")
                {
                    status = "405 Method Not Allowed";
                }
                else if (target.AbsolutePath != this.path)
                {
                    status = "404 Not Found";
                }
                else
                {
                    this.Store(Encoding.UTF8.GetString(body));
                }

                var answer = Encoding.ASCII.GetBytes(status == "200 OK" ? "stored" : status);
                var response = "HTTP/1.1 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n";
                await stream.WriteAsync(Encoding.ASCII.GetBytes(response).Concat(answer).ToArray());
            }
        }

        private void Store(string item)
        {
            lock (this.fileLock)
            {
                File.AppendAllText(this.file, item + "\n");
                Console.WriteLine(item);
            }
        }
    }
}
