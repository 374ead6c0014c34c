/*
 * Progress callback taking a message and a float, with no return value.
 */
namespace DigitalOpus.MB.Core
{
	public delegate void ProgressUpdateDelegate(string msg, float progress);
}
