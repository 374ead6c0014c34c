/*
 * Milestone states numbered from one: NotStarted is 1 through Claimed at 4.
 */
namespace GooglePlayGames.BasicApi.Quests
{
	public enum MilestoneState
	{
		NotStarted = 1,
		NotCompleted,
		CompletedNotClaimed,
		Claimed
	}
}
