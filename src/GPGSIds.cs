/*
 * String constants holding the IDs of five achievements and one leaderboard, so that other code
 * can refer to them by name.
 */
using UnityEngine;

public static class GPGSIds
{
    public const string achievement_5 = "YOUR_ACHIEVEMENT_5_ID";
    public const string leaderboard_mini_stick_ninja_hero = "YOUR_LEADERBOARD_ID";
    public const string achievement_1 = "YOUR_ACHIEVEMENT_1_ID";
    public const string achievement_2 = "YOUR_ACHIEVEMENT_2_ID";
    public const string achievement_3 = "YOUR_ACHIEVEMENT_3_ID";
    public const string achievement_4 = "YOUR_ACHIEVEMENT_4_ID";
}
