using System.Text.RegularExpressions;
using UnityEngine;

// The engine is one per process, as Unity's is: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example's host, from a fresh start.
static class Play
{
    public static Host Start(string scene)
    {
        PlayerPrefs.DeleteAll();
        PlayerCar_Script.isParkingGear = true;
        return new Host(scene);
    }

    // Runs the commands; returns what the last one printed.
    public static string Do(this Host host, params string[] commands)
    {
        string report = "";
        foreach (string command in commands)
            report = host.Run(command);
        return report;
    }

    public static int Count(string report, string drawn) => Regex.Matches(report, Regex.Escape(drawn)).Count;
}
