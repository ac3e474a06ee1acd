namespace Obsalin
{
	public static class Module1
	{
		// The decoder of the hidden strings is not part of this source: the text is returned unchanged.
		public static string SERT(string text, int key)
		{
			return text;
		}
	}
}
