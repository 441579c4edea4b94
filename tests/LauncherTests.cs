/*
 * Checks that the web server URL text names localhost on port 8099.
 */
using Taldeto.Proxy.WebServer;
using Xunit;

public class LauncherTests
{
    [Fact]
    public void UrlUsesTheConfiguredPort()
    {
        Assert.Equal("http://localhost:8099/", WebServerSettings.URL);
    }
}
