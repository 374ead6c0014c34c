/*
 * Start positions numbered from one: TopScores is 1 and PlayerCentered is 2.
 */
namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardStart
	{
		TopScores = 1,
		PlayerCentered
	}
}
