/*
 * Tests the password-to-key derivation and the app-setting resolver. Plain strings go in as
 * SecureString, and the key bytes are compared as UTF-16 text.
 */
using System.Security;
using System.Text;
using Xunit;

public class HelperTests
{
    private static KeyIvPair Derive(string password, bool useShortKey)
    {
        SecureString secure = new SecureString();
        foreach (char c in password)
        {
            secure.AppendChar(c);
        }
        return KeyDerivation.DeriveKey(secure, useShortKey);
    }

    private static string Text(byte[] bytes)
    {
        return Encoding.Unicode.GetString(bytes);
    }

    [Fact]
    public void LongPasswordIsCut()
    {
        // Twenty characters: the key keeps the first 16 and the IV the first 8, each as UTF-16
        // bytes.
        KeyIvPair pair = Derive("abcdefghijklmnopqrst", false);
        Assert.Equal(Encoding.Unicode.GetBytes("abcdefghijklmnop"), pair.GetKey());
        Assert.Equal(Encoding.Unicode.GetBytes("abcdefgh"), pair.GetIv());
    }

    [Fact]
    public void ShortPasswordIsPaddedWithDigits()
    {
        // Ten characters are padded with 0 through 5 to reach 16. In short mode, five characters
        // get 012 to reach 8, and twelve are cut to 8.
        Assert.Equal("abcdefghij012345", Text(Derive("abcdefghij", false).GetKey()));
        Assert.Equal("abcde012", Text(Derive("abcde", true).GetKey()));
        Assert.Equal("abcdefgh", Text(Derive("abcdefghijkl", true).GetKey()));
    }

    [Fact]
    public void NullPasswordGivesNull()
    {
        Assert.Null(KeyDerivation.DeriveKey(null, false));
    }

    [Fact]
    public void AppSettingExtendsTheDefault()
    {
        Assert.Equal("2062944058" + "2062943996" + "configured", AppSettingsResolver.ResolveAppSetting());
    }
}
