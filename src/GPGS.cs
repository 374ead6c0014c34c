// Achievement IDs

public static class GPGS
{
	/// <summary>
	/// Each ID is a const string, so callers get its value compiled in and must be rebuilt if it
	/// changes.
	/// </summary>
	public const string achievement_wild_battles = "ACHIEVEMENT_ID_WILD_BATTLES";
	public const string achievement_adventurer = "ACHIEVEMENT_ID_ADVENTURER";
	public const string achievement_catch = "ACHIEVEMENT_ID_CATCH";
	public const string achievement_new_level = "ACHIEVEMENT_ID_NEW_LEVEL";
	public const string achievement_beginner = "ACHIEVEMENT_ID_BEGINNER";
	public const string achievement_new_monster = "ACHIEVEMENT_ID_NEW_MONSTER";
	public const string achievement_miner = "ACHIEVEMENT_ID_MINER";
	public const string achievement_explorer = "ACHIEVEMENT_ID_EXPLORER";

}
