/*
 * Leaderboard collections numbered from one: Public is 1 and Social is 2.
 */
namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardCollection
	{
		Public = 1,
		Social
	}
}
