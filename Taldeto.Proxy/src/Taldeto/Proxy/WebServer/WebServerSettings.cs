/*
 * Builds the address of the locally served web interface from the configured web server port.
 */
using System;
using Taldeto.Proxy.Configuration;

namespace Taldeto.Proxy.WebServer
{
    public class WebServerSettings
    {
        public WebServerSettings()
        {
        }

        public static String URL
        {
            // The port is read on every access, so port 8080 gives localhost:8080 with a trailing
            // slash.
            get { return ("http://localhost:" + ApplicationSettings.Instance.WebServerPort + "/"); }
        }
    }
}
