/*
 * Passes the web server's configured URL to Process.Start, then returns without waiting.
 */
namespace Taldeto.Admin {
    class Program {
        static void Main(string[] args) {
            System.Diagnostics.Process.Start(Proxy.WebServer.WebServerSettings.URL);
        }
    }
}
