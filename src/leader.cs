/*
 * Holds the leaderboard ID that score reports are sent to.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public static class leader
{
    public const string leaderboard_top_score = "LEADERBOARD_ID_PLACEHOLDER";
}
