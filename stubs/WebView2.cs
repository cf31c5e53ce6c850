// Stand-in for WebView2, the Edge browser engine that runs only on Windows.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Label
    {
        public CoreWebView2 CoreWebView2;

        public Task EnsureCoreWebView2Async(CoreWebView2Environment e)
        {
            CoreWebView2 = new CoreWebView2 { Control = this, Environment = e };
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment { }
    public class CoreWebView2Settings { public bool AreDefaultContextMenusEnabled = true; }
    public class CoreWebView2WindowFeatures { public bool HasSize; public uint Width, Height; }
    public class CoreWebView2NewWindowRequestedEventArgs { public string Uri; public bool Handled; public CoreWebView2WindowFeatures WindowFeatures; }

    public class CoreWebView2
    {
        public Control Control;
        public CoreWebView2Environment Environment;
        public CoreWebView2Settings Settings = new CoreWebView2Settings();
        public string DocumentTitle;
        public EventHandler<object> WindowCloseRequested, DocumentTitleChanged;
        public EventHandler<CoreWebView2NewWindowRequestedEventArgs> NewWindowRequested;

        /// <summary>
        /// In this stub Navigate only writes the URI into the label's text, while the real WebView2
        /// loads the page and leaves Text alone.
        /// </summary>
        public void Navigate(string uri) { Control.Text = uri; }
    }
}
