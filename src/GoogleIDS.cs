/// <summary>
/// Fourteen achievement ID strings are grouped as public constants in a static class, so callers
/// refer to them by field name instead of repeating the literals. Because they are const, their
/// values are copied into calling code at compile time, so editing one means rebuilding every
/// caller that uses it.
/// </summary>
public static class GoogleIDS
{
	public const string achievement_eye_catcher = "ACHIEVEMENT_ID_EYE_CATCHER";
	public const string achievement_boss = "ACHIEVEMENT_ID_BOSS";
	public const string achievement_somewhat_pro = "ACHIEVEMENT_ID_SOMEWHAT_PRO";
	public const string achievement_rocky_battle = "ACHIEVEMENT_ID_ROCKY_BATTLE";
	public const string achievement_best_in_the_world = "ACHIEVEMENT_ID_BEST_IN_THE_WORLD";
	public const string achievement_pro_catcher = "ACHIEVEMENT_ID_PRO_CATCHER";
	public const string achievement_amazing_catcher = "ACHIEVEMENT_ID_AMAZING_CATCHER";
	public const string achievement_super_trainer = "ACHIEVEMENT_ID_SUPER_TRAINER";
	public const string achievement_regular_trainer = "ACHIEVEMENT_ID_REGULAR_TRAINER";
	public const string achievement_getting_stronger = "ACHIEVEMENT_ID_GETTING_STRONGER";
	public const string achievement_loving_trainer = "ACHIEVEMENT_ID_LOVING_TRAINER";
	public const string achievement_progress = "ACHIEVEMENT_ID_PROGRESS";
	public const string achievement_progressor = "ACHIEVEMENT_ID_PROGRESSOR";
	public const string achievement_intermediate = "ACHIEVEMENT_ID_INTERMEDIATE";
}
