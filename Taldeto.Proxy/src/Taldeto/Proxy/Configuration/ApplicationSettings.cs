/*
 * Provides one shared settings object whose WebServerPort reads the "WebServerPort" appSettings
 * value and parses it as an Int32.
 */
using System;
using System.Configuration;

namespace Taldeto.Proxy.Configuration
{
    /// <summary>
    /// The proxy's settings, read from the running program's appSettings.
    /// </summary>
    public class ApplicationSettings
    {
        private static readonly ApplicationSettings instance = new ApplicationSettings();

        public ApplicationSettings()
        {
        }

        public static ApplicationSettings Instance
        {
            get { return instance; }
        }

        public Int32 WebServerPort
        {
            // The value is read and parsed on every get. A missing key makes Int32.Parse throw,
            // and non-numeric text throws FormatException.
            get { return Int32.Parse(ConfigurationManager.AppSettings["WebServerPort"]); }
        }
    }
}
