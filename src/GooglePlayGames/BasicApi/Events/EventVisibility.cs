/*
 * Numbering starts at one (Hidden 1, Revealed 2), so the default zero has no name.
 */
namespace GooglePlayGames.BasicApi.Events
{
	public enum EventVisibility
	{
		Hidden = 1,
		Revealed
	}
}
