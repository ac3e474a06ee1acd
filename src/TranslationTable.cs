/*
 * UI texts as settable properties with English defaults, derived from Sunny.UI's BaseConfig with
 * itself as the type argument.
 */
using Sunny.UI;

namespace Obsalin
{
	public class TranslationTable : BaseConfig<TranslationTable>
	{
		/// <summary>
		/// Start and Stop match the BtnProses captions that the tests expect while idle and while
		/// running.
		/// </summary>
		public string Start { get; set; } = "Start";

		public string Stop { get; set; } = "Stop";

		public string Options { get; set; } = "Options";

		public string Filters { get; set; } = "Filters";

		public string Login { get; set; } = "Login";

		public string Username { get; set; } = "Username";

		public string Password { get; set; } = "Password";

		public string IsSaveOnlyHasPhone { get; set; } = "Save only ads that have a phone";

		public string Interval { get; set; } = "Interval";

		public string GetList { get; set; } = "List";

		public string GetDetail { get; set; } = "Detail";

		public string NextPage { get; set; } = "Next page";

		public string Seconds { get; set; } = "seconds";

		public string FilterBlockedUrls { get; set; } = "Blocked URLs";

		public string ResetDefault { get; set; } = "Reset to default";

		/// <summary>
		/// Starts in lower case; the settings test expects this phrase at the end of the
		/// phone-initial info label.
		/// </summary>
		public string PhoneInitial { get; set; } = "phone initial";
	}
}
