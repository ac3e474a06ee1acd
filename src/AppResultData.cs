/*
 * One result entry, which holds only its URL.
 */
namespace Obsalin
{
	public class AppResultData
	{
		public string Url { get; set; }
	}
}
