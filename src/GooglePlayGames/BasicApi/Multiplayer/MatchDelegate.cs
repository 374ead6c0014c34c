/*
 * Delegate receiving a TurnBasedMatch plus a bool auto-launch flag.
 */
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
