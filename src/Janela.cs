/*
 * Shows the site in a maximized form filled by a WebView2. On Load it waits for the browser core,
 * applies Configura, copies the page title to the caption and opens Programa.Site. Pop-ups go to
 * an owned JanelaExtra that shares the same browser environment.
 */
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;

// Janela principal: mostra o site.
class Janela : Form
{
    public WebView2 Web;

    public Janela()
    {
        WindowState = FormWindowState.Maximized;
        Web = new WebView2 { Dock = DockStyle.Fill };
        Controls.Add(Web);

        Load += async delegate
        {
            await Web.EnsureCoreWebView2Async(null);
            CoreWebView2 wv = Web.CoreWebView2;
            Configura(wv);
            wv.DocumentTitleChanged += delegate { Text = wv.DocumentTitle; };

            // Pop-up do site: JanelaExtra na mesma sessão.
            wv.NewWindowRequested += async delegate(object s, CoreWebView2NewWindowRequestedEventArgs a)
            {
                // Marks the request handled so the browser opens no window of its own.
                a.Handled = true;
                JanelaExtra j = new JanelaExtra(a.WindowFeatures);
                j.Show(this);
                await j.Prepara(wv.Environment);
                j.Web.CoreWebView2.Navigate(a.Uri);
            };
            wv.Navigate(Programa.Site);
        };
    }

    public static void Configura(CoreWebView2 wv)
    {
        wv.Settings.AreDefaultContextMenusEnabled = false;
    }
}
