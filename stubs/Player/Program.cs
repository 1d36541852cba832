// Stand-in for the Unity player's entry point: it reads the commands from standard input until it ends or the game quits.
namespace Stubs
{
    using System;
    using UnityEngine;

    public static class Program
    {
        public static void Main()
        {
            var player = new Player(Console.Out, true);
            player.Start();

            string line;
            while (Host.IsQuit == false && (line = Console.ReadLine()) != null)
            {
                player.Run(line);
            }
        }
    }
}
