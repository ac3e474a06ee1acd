using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin
{
	public static class WebView2Extensions
	{
		// Blocks the given addresses: each request that matches one is answered with 403.
		public static void InitFilterUrl(this WebView2 browser, string[] urls, CoreWebView2WebResourceContext context)
		{
			foreach (string url in urls)
				browser.CoreWebView2.AddWebResourceRequestedFilter(url, context);
			browser.CoreWebView2.WebResourceRequested += (sender, e) =>
				e.Response = browser.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Forbidden", "");
		}
	}
}
