/*
 * Overlay states: Unknown is -1, then Shown 1 through Dismissed 4. Zero has no name.
 */
namespace GooglePlayGames.BasicApi
{
	public enum VideoCaptureOverlayState
	{
		Unknown = -1,
		Shown = 1,
		Started,
		Stopped,
		Dismissed
	}
}
