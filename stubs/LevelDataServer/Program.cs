// Entry point of the level-data replacement: LevelDataServer URL FILE, where URL is on a loopback address.
namespace Stubs
{
    using System;
    using System.Threading;

    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = new LevelDataServer(new Uri(args[0]), args[1]);
            server.Start();
            Console.WriteLine("Level data: " + args[0] + " -> " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
