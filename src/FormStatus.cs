/*
 * The two states that SaveSession records in a session's LastProcess.
 */
namespace Obsalin
{
	public enum FormStatus
	{
		Stopped,
		Completed
	}
}
