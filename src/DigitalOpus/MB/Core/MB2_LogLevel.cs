/*
 * Log levels from none (0) to trace (5), so levels can be compared numerically.
 */
namespace DigitalOpus.MB.Core
{
	public enum MB2_LogLevel
	{
		none,
		error,
		warn,
		info,
		debug,
		trace
	}
}
