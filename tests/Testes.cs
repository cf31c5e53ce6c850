/*
 * Drives Janela through the stub browser, calling its event fields as the browser would raise
 * them. It checks that pop-ups open in an owned JanelaExtra, that a login pop-up loads in that
 * same window, and that title changes and close requests reach it.
 */
using Microsoft.Web.WebView2.Core;
using Xunit;

public class Testes
{
    [Fact]
    public void PopUpsAbremNaJanelaExtra()
    {
        Programa.Site = "http://s.test/";
        Janela j = new Janela();
        // The task that Load awaits is already complete, so navigation happens before Show
        // returns.
        j.Show();
        Assert.Equal("http://s.test/", j.Web.Text);
        CoreWebView2 wv = j.Web.CoreWebView2;
        wv.NewWindowRequested(wv, new CoreWebView2NewWindowRequestedEventArgs { Uri = "http://s.test/a" });
        JanelaExtra e = (JanelaExtra)j.OwnedForms[0];
        Assert.Equal("http://s.test/a", e.Web.Text);
        CoreWebView2 ev = e.Web.CoreWebView2;
        ev.NewWindowRequested(ev, new CoreWebView2NewWindowRequestedEventArgs { Uri = "https://accounts.google.com/" });
        Assert.Equal("https://accounts.google.com/", e.Web.Text);
        ev.DocumentTitle = "Entrar";
        ev.DocumentTitleChanged(ev, null);
        Assert.Equal("Entrar", e.Text);
        ev.WindowCloseRequested(ev, null);
        Assert.True(e.IsDisposed);
    }
}
