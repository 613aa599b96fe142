using UnityEngine;

// TIP: You can use this class to store all IDs in one place




public static class GPGSIds
{
    // ACHIEVEMENT IDS (achievement_ PREFIX) --------------------------	
    public const string achievement_unlock_all_levels = "CgkIh5eM-50LEAIQBQ";
    /// <summary>
    /// Google Play Games achievement and leaderboard IDs are passed as they stand. Each must match
    /// an ID set up for the game, so a mistyped string points at no achievement.
    /// </summary>
    public const string achievement_unlock_level_21 = "CgkIh5eM-50LEAIQAw";
    public const string achievement_unlock_all_trains = "CgkIh5eM-50LEAIQBg";
    public const string achievement_unlock_level_26 = "CgkIh5eM-50LEAIQBA";
    public const string achievement_unlock_level_11 = "CgkIh5eM-50LEAIQAQ";
    public const string achievement_unlock_level_16 = "CgkIh5eM-50LEAIQAg";
    public const string achievement_unlock_level_6 = "CgkIh5eM-50LEAIQAA";
    public const string achievement_collect_50_stars = "CgkIh5eM-50LEAIQBw";
    public const string achievement_collect_all_stars = "CgkIh5eM-50LEAIQCQ";
    public const string achievement_collect_100_stars = "CgkIh5eM-50LEAIQCA";
    
    // LEADERBOARD IDS (leaderboard_ PREFIX) --------------------------
    public const string leaderboard_score = "CgkIh5eM-50LEAIQCg";
}
