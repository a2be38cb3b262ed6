using System;

namespace Examples
{
    // The parts' jobs that nothing in the game calls, one short example each:
    //   people  005 PixelCharacter: people from the game's CSVs, walking and jumping, a cut-scene, the outfit editor (a window)
    //   social  007 BrasaVel and 003 GooglePlayServices: sign-ins, leaderboard, screenshot share, notification, a saved game holding [text]
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "people":
                    PeopleExample.Run(args);
                    break;
                case "social":
                    SocialExample.Run(args);
                    break;
                default:
                    Console.WriteLine("usage: dotnet run --project examples -- people | social [text to save]");
                    break;
            }
        }
    }
}
