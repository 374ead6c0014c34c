/*
 * Validation levels: none is 0, quick is 1 and robust is 2.
 */
namespace DigitalOpus.MB.Core
{
	public enum MB2_ValidationLevel
	{
		none,
		quick,
		robust
	}
}
