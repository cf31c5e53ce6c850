/*
 * Runs Janela on the site URL given as the first argument, and offers host checks against that
 * site or the login hosts.
 */
using System;
using System.Windows.Forms;

static class Programa
{
    public static string Site;

    // Hosts dos botões "entrar com" do site.
    static string[] HostsDeLogin = { "accounts.google.com", "www.facebook.com" };

    [STAThread]
    static void Main(string[] args)
    {
        Site = args[0];
        Application.Run(new Janela());
    }

    public static bool HostDoSite(Uri u)
    {
        // Compares hosts only, so scheme, port and path are ignored; Site is parsed again on each
        // call.
        return u.Host == new Uri(Site).Host;
    }

    public static bool HostDeLogin(Uri u)
    {
        return Array.IndexOf(HostsDeLogin, u.Host) >= 0;
    }

    public static void AbreNoNavegador(string url)
    {
        System.Diagnostics.Process.Start(url);
    }
}
