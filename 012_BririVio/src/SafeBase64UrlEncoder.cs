using System;
using System.Text;

/// <summary>
/// Base64 in its URL form ('-' and '_' for '+' and '/', no '=' padding), so a value can travel in
/// a query string.
/// </summary>
public static class SafeBase64UrlEncoder
{
    public static string EncodeBase64Url(string text)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? "")).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    }

    /// <summary>
    /// The text of a URL Base64 value; a value that is not one comes back unchanged.
    /// </summary>
    public static string DecodeBase64Url(string value)
    {
        if (string.IsNullOrEmpty(value)) return value ?? "";
        string s = value.Replace('-', '+').Replace('_', '/');
        s = s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=');
        try
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(s));
        }
        catch (FormatException)
        {
            return value;
        }
    }
}
