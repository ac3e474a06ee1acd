/*
 * Declares an empty class; it has no members.
 */
namespace Obsalin
{
	public class OlxUserImages
	{
	}
}
