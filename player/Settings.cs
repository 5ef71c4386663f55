// The player's settings, from its command line.
using System;
using System.IO;

namespace Player
{
    public class Settings
    {
        public string Server = "127.0.0.1:20051";
        public string Account = "player";
        public string DataDir = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
        public string Version;

        public static Settings Parse(string[] args)
        {
            var s = new Settings();
            for (int i = 0; i < args.Length; i++)
            {
                // The value is read before the option is matched, so a last argument with nothing
                // after it throws "no value after", whether the option is known or not.
                string value = i + 1 < args.Length ? args[i + 1] : throw new ArgumentException("no value after " + args[i]);
                // This i++ and the loop's own step move past an option and its value: with
                // --server a --data b, i is 0 and then 2. A repeated option keeps its last value.
                switch (args[i++])
                {
                    case "--server": s.Server = value; break;
                    case "--account": s.Account = value; break;
                    case "--data": s.DataDir = Path.GetFullPath(value); break;
                    case "--version": s.Version = value; break;
                    // i already points at the value here, so the option's name is at i - 1.
                    default: throw new ArgumentException("unknown option " + args[i - 1]);
                }
            }
            return s;
        }
    }
}
