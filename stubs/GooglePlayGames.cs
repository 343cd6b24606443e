// Stand-in for the Google Play Games leaderboard (a sign-in service, not rebuilt): Social.ReportScore
// records each score with its leaderboard id, writes a line and calls back.
using System;
using System.Collections.Generic;

namespace GooglePlayGames { }

namespace UnityEngine
{
    public static class Social
    {
        public static List<(long score, string board)> reported = new List<(long, string)>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            reported.Add((score, board));
            Console.WriteLine($"leaderboard {board}: {score}");
            callback(true);
        }
    }
}
