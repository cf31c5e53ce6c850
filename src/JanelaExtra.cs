using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;

/// <summary>
/// Janela extra que abre quando o site pede um pop-up.
/// Fecha quando o próprio site pede (WindowCloseRequested).
/// </summary>
class JanelaExtra : Form
{
    public WebView2 Web;

    public JanelaExtra(CoreWebView2WindowFeatures f)
    {
        Text = "Lenda do Campinho";
        // If the icon cannot be extracted, the form keeps its default icon.
        try { Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath); } catch { }
        StartPosition = FormStartPosition.CenterParent;

        // Janela "de diálogo" do site (de login, cadastro, recibos) costuma indicar um tamanho.
        // Se indicar, respeita; se não, abre num tamanho decente.
        int larg = (f != null && f.HasSize && f.Width > 200) ? (int)f.Width : 1000;
        // A missing size, or a width or height of 200 or less, falls back to 1000×720 per axis;
        // for example, a request for 150×500 gives 1000×500.
        int alt  = (f != null && f.HasSize && f.Height > 200) ? (int)f.Height : 720;
        ClientSize = new Size(larg, alt);

        Web = new WebView2 { Dock = DockStyle.Fill };
        Controls.Add(Web);
    }

    public async Task Prepara(CoreWebView2Environment amb)
    {
        // CoreWebView2 is null until this await finishes, so the handlers below can only be
        // attached after it.
        await Web.EnsureCoreWebView2Async(amb);
        CoreWebView2 wv = Web.CoreWebView2;
        Janela.Configura(wv);

        // O site quer fechar a janela dele (botão, esc, etc.) → fecha aqui junto.
        wv.WindowCloseRequested += delegate { Close(); };

        // Manda o título da página pra barra da janela
        wv.DocumentTitleChanged += delegate { Text = string.IsNullOrEmpty(wv.DocumentTitle) ? "Lenda do Campinho" : wv.DocumentTitle; };

        // Se essa janela extra pedir outra janela, também tenta capturar.
        wv.NewWindowRequested += delegate(object s, CoreWebView2NewWindowRequestedEventArgs a)
        {
            Uri u;
            // If the address is not absolute or does not parse, u stays null and the link goes to
            // the default browser.
            Uri.TryCreate(a.Uri, UriKind.Absolute, out u);
            if (u != null && (Programa.HostDoSite(u) || Programa.HostDeLogin(u)))
            {
                // Handled is set in both branches, so WebView2 never opens a window of its own.
                a.Handled = true;
                wv.Navigate(a.Uri);
            }
            else
            {
                a.Handled = true;
                Programa.AbreNoNavegador(a.Uri);
            }
        };
    }
}
