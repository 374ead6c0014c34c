/*
 * Progress callback taking a message and a float, which returns a bool to its caller.
 */
namespace DigitalOpus.MB.Core
{
	public delegate bool ProgressUpdateCancelableDelegate(string msg, float progress);
}
