// Stand-in for the WebView2 control (Microsoft.Web.WebView2), whose Edge runtime does not run under Mono.
// It shows the address it loaded; a URI that matches a filter raises WebResourceRequested, and a Response
// set by a handler keeps the page from loading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Label
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null) CoreWebView2 = new CoreWebView2(this);
            return Task.FromResult(0);
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2
    {
        private readonly Control view;
        private readonly List<string> filters = new List<string>();

        internal CoreWebView2(Control view) { this.view = view; }

        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();

        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context)
        {
            // The context is ignored in this stub, unlike WebView2, which matches only requests of
            // that resource kind.
            filters.Add("^" + Regex.Escape(uri).Replace("\\*", ".*") + "$");
        }

        public void Navigate(string uri)
        {
            if (filters.Exists(f => Regex.IsMatch(uri, f, RegexOptions.IgnoreCase)))
            {
                var args = new CoreWebView2WebResourceRequestedEventArgs { Request = new CoreWebView2WebResourceRequest { Uri = uri } };
                WebResourceRequested?.Invoke(this, args);
                if (args.Response != null) return;
            }
            view.Text = uri;
        }
    }

    public class CoreWebView2Environment
    {
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream Content, int StatusCode, string ReasonPhrase, string Headers)
        {
            // All four arguments are ignored here, unlike WebView2, whose response carries the
            // given content, status, reason and headers.
            return new CoreWebView2WebResourceResponse();
        }
    }

    public class CoreWebView2WebResourceRequest { public string Uri { get; set; } }

    public class CoreWebView2WebResourceResponse { }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        public CoreWebView2WebResourceRequest Request { get; set; }

        public CoreWebView2WebResourceResponse Response { get; set; }
    }
}
