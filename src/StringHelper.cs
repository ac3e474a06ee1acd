/*
 * Substring helpers that clamp lengths, plus an extractor for text between two markers.
 */
using System;

namespace Obsalin
{
	public static class StringHelper
	{
		public static string Left(string text, int length)
		{
			return text.Substring(0, Math.Min(length, text.Length));
		}

		public static string Right(string text, int length)
		{
			return text.Substring(Math.Max(0, text.Length - length));
		}

		public static string GetBetween(string text, string start, string end)
		{
			int from = text.IndexOf(start);
			if (from < 0) return "";
			from += start.Length;
			int to = text.IndexOf(end, from);
			// For example, "a[b]c" with "[" and "]" gives from 2 and to 3, so the result is "b"; a
			// missing marker gives "".
			return to < 0 ? "" : text.Substring(from, to - from);
		}
	}
}
