/*
 * Turns a SecureString password into a key and an initialization vector, and builds a text value
 * from an application setting; the other types only hold strings or a flag. DeriveKey copies the
 * password into a char array through SecureStringConverter, then trims or pads that array into an
 * IV text and a key text. It encodes both as UTF-16 and returns them in a KeyIvPair.
 * ResolveAppSetting reads one setting and appends it to a resolved base text only when the setting
 * is present and non-empty.
 */
using System;
using System.Data;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

internal sealed class EmptyMarker
{
    public EmptyMarker()
    {
    }
}

internal sealed class StringHolder
{
    private static string firstValue;

    private static string secondValue;

    private static string thirdValue;

    public StringHolder()
    {
    }

    static StringHolder()
    {
    }
}

internal struct TaggedText
{
    internal bool Flag;

    internal string Text;

    internal TaggedText(bool flag, string text)
    {
        this.Flag = flag;
        this.Text = text;
    }
}

internal struct StringPair
{
    private string first;
    private string second;

    internal StringPair(string first, string second)
    {
        this.first = first;
        this.second = second;
    }

    internal string GetFirst()
    {
        return this.first;
    }

    internal string GetSecond()
    {
        return this.second;
    }
}

internal sealed class KeyDerivation
{
    public KeyDerivation()
    {
    }

    /// <summary>
    /// Returns null for a null password. Otherwise the IV text is always 8 chars, because padding
    /// appends the loop indexes 0..7, which are single digits. The short key is also 8 chars. The
    /// long key is the first 16 chars, or the password padded with indexes, where two-digit indexes
    /// can overshoot. For "abc", the IV is "abc01234". The long key pads 13 times with 0..12 to
    /// give "abc0123456789101112", which is 19 chars and 38 bytes.
    /// </summary>
    internal static KeyIvPair DeriveKey(System.Security.SecureString password, bool useShortKey)
    {
        char[] chars = SecureStringConverter.ToCharArray(password);
        if (chars == null)
        {
            return null;
        }
        StringBuilder ivBuilder = new StringBuilder();
        if (chars.Length > 8)
        {
            for (int i = 0; i < 8; i++)
            {
                ivBuilder.Append(chars[i]);
            }
        }
        else if (chars.Length < 8)
        {
            int ivPadding = 8 - chars.Length;
            ivBuilder.Append(chars);
            for (int j = 0; j < ivPadding; j++)
            {
                // Append(int) adds the decimal text of j, not a char code, so each index adds its
                // digits.
                ivBuilder.Append(j);
            }
        }
        else
        {
            ivBuilder.Append(chars);
        }
        StringBuilder keyBuilder = new StringBuilder();
        if (!useShortKey)
        {
            if (chars.Length > 16)
            {
                for (int k = 0; k < 16; k++)
                {
                    keyBuilder.Append(chars[k]);
                }
            }
            else if (chars.Length < 16)
            {
                int keyPadding = 16 - chars.Length;
                keyBuilder.Append(chars);
                for (int m = 0; m < keyPadding; m++)
                {
                    keyBuilder.Append(m);
                }
            }
            else
            {
                keyBuilder.Append(chars);
            }
        }
        else if (chars.Length < 8)
        {
            int shortPadding = 8 - chars.Length;
            keyBuilder.Append(chars);
            for (int n = 0; n < shortPadding; n++)
            {
                keyBuilder.Append(n);
            }
        }
        else
        {
            keyBuilder.Append(chars, 0, 8);
        }
        char[] ivChars = new char[ivBuilder.Length];
        char[] keyChars = new char[keyBuilder.Length];
        ivBuilder.CopyTo(0, ivChars, 0, ivBuilder.Length);
        keyBuilder.CopyTo(0, keyChars, 0, keyBuilder.Length);
        // Encoding.Unicode writes two bytes per char, so an 8-char IV becomes 16 bytes.
        byte[] ivBytes = new byte[ivChars.Length * 2];
        byte[] keyBytes = new byte[keyChars.Length * 2];
        Encoding.Unicode.GetBytes(ivChars, 0, ivChars.Length, ivBytes, 0);
        Encoding.Unicode.GetBytes(keyChars, 0, keyChars.Length, keyBytes, 0);
        return new KeyIvPair(keyBytes, ivBytes);
    }
}

/// <summary>
/// Holds the two arrays exactly as passed in; note the constructor takes the key before the IV.
/// </summary>
internal sealed class KeyIvPair
{
    private readonly byte[] key;

    private readonly byte[] iv;

    public KeyIvPair(byte[] key, byte[] iv)
    {
        this.key = key;
        this.iv = iv;
    }

    public byte[] GetKey()
    {
        return this.key;
    }

    public byte[] GetIv()
    {
        return this.iv;
    }
}

internal sealed class SecureStringConverter
{
    public SecureStringConverter()
    {
    }

    /// <summary>
    /// Copies the secret through an unmanaged buffer. The finally block zeroes and frees that
    /// buffer even if the managed copy throws. The returned array is an ordinary managed copy that
    /// the caller owns.
    /// </summary>
    internal static char[] ToCharArray(System.Security.SecureString password)
    {
        if (password == null)
        {
            return null;
        }
        System.IntPtr unmanaged = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocUnicode(password);
        try
        {
            // Sized from password.Length, so only the characters are copied and not the buffer's
            // terminator.
            char[] chars = new char[password.Length];
            System.Runtime.InteropServices.Marshal.Copy(unmanaged, chars, 0, chars.Length);
            return chars;
        }
        finally
        {
            System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(unmanaged);
        }
    }
}

internal sealed class CredentialPair
{
    private readonly string firstText;

    private readonly string secondText;

    public CredentialPair(string firstText, string secondText)
    {
        this.firstText = firstText;
        this.secondText = secondText;
    }

    public string GetSecondText()
    {
        return this.secondText;
    }

    public string GetFirstText()
    {
        return this.firstText;
    }
}

internal sealed class TokenHolder
{
    private readonly string token;

    public TokenHolder(string token)
    {
        this.token = token;
    }

    public string GetToken()
    {
        return this.token;
    }
}

internal sealed class AppSettingsResolver
{
    public AppSettingsResolver()
    {
    }

    internal static string ResolveAppSetting()
    {
        // A missing key yields null from AppSettings, which the check below treats like an empty
        // value.
        string configuredValue = System.Configuration.ConfigurationManager.AppSettings[StringResolver.Resolve(2062944075)];
        string result = StringResolver.Resolve(2062944058);
        if (!string.IsNullOrEmpty(configuredValue))
        {
            // With a setting present, the result is base text + second resolved text + setting
            // value; otherwise the base text alone is returned.
            result = string.Concat(result, StringResolver.Resolve(2062943996), configuredValue);
        }
        return result;
    }
}
