/*
 * State kept between runs: settings, last process status, flags, last update time and collected
 * results.
 */
using System;

namespace Obsalin
{
	public class AppSession
	{
		public AppSettings Cfg { get; set; } = new AppSettings();

		public string LastProcess { get; set; }

		public bool IsProcessing { get; set; }

		public bool IsStopScroll { get; set; }

		public DateTime LastUpdate { get; set; }

		public AppResult Result { get; set; } = new AppResult();
	}
}
