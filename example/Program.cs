// Starts the scene named on the command line (default "manue") and runs the commands typed, one a line.
using System;

Host host = new Host(args.Length > 0 ? args[0] : "manue");
string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        Console.Write(host.Run(line));
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
    {
        Console.WriteLine("? " + line + " (" + e.Message + ")");
    }
}
