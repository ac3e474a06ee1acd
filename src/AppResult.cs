/*
 * A list of result entries, each holding one URL.
 */
using System.Collections.Generic;

namespace Obsalin
{
	public class AppResult
	{
		public List<AppResultData> Datas { get; set; } = new List<AppResultData>();
	}
}
