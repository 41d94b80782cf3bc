/// <summary>
/// Groups string constants for game service IDs: five for achievements and one for a leaderboard.
/// Being const, their values are copied into calling code at compile time, so changing one requires
/// recompiling that code.
/// </summary>
public static class GPGSIds
{
    public const string achievement_incremental_achievement = "INCREMENTAL_ACHIEVEMENT_ID_PLACEHOLDER";
    public const string achievement_7 = "ACHIEVEMENT_7_ID_PLACEHOLDER";
    public const string achievement_first = "ACHIEVEMENT_FIRST_ID_PLACEHOLDER";
    public const string achievement_8 = "ACHIEVEMENT_8_ID_PLACEHOLDER";
    public const string achievement_66 = "ACHIEVEMENT_66_ID_PLACEHOLDER";
    public const string leaderboard_leader_board_first_achievers = "LEADERBOARD_FIRST_ACHIEVERS_ID_PLACEHOLDER";

}
