/*
 * Capture modes: Unknown is -1, File is 0 and Stream is 1.
 */
namespace GooglePlayGames.BasicApi
{
	public enum VideoCaptureMode
	{
		Unknown = -1,
		File,
		Stream
	}
}
