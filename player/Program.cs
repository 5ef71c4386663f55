// The player's process: Player [--server host:port] [--account NAME] [--data DIR] [--version V], commands on stdin.
using System;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Settings settings;
            try
            {
                settings = Settings.Parse(args);
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("usage: Player [--server host:port] [--account NAME] [--data DIR] [--version V]");
                return 2;
            }
            Boot.Start(settings);
            Boot.Run(Console.In);
            return 0;
        }
    }
}
