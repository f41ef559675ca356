/*
 * Serves a standalone mobile HTML page that shows one stored text message, found by the token in
 * the URL. GetSMSMsg asks _GetTextMessage for the whole document and returns it as HTML.
 * _GetTextMessage writes the head, then either loads the message or uses sample text, and hands
 * title and body to BuildHTML. BuildHTML encodes the title and passes the body through
 * LinkifyMessage. LinkifyMessage uses IsEmail, IsUrl and IsValidUrlHost to turn address-like words
 * into links and encodes everything else. Asset paths in both the head and the body depend on
 * whether the request came from the IPv6 loopback address.
 */
using System;
using System.CodeDom;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web;
using System.Text;

/// <summary>
/// 
/// This is a mobile, responsive webpage that displays a version of the message sent to cell phones
/// when the appropriate options were select in the text message composition (click the "Preview Long Text Message"
/// on the Message Composition screen).
/// 
/// It was moved to a separate folder for security reasons so we can set specific CSP restrictions and
/// XSS protections to this specific location.
/// 
/// </summary>
public class SMSMsgController : ApiController
{
    /// <summary>
    /// The leading ~ makes this an absolute route, so /SMSMsg/abc calls this action with MessageID
    /// "abc", whatever route prefix the controller has.
    /// </summary>
    [Route("~/SMSMsg/{MessageID}")]
    public HttpResponseMessage GetSMSMsg(string MessageID)
    {
        string tempStr = _GetTextMessage(MessageID);
        HttpResponseMessage result = new HttpResponseMessage();
        result.Content = new StringContent(tempStr);
        // With the Report-Only variant of the header, browsers only report breaches of the policy
        // and do not block anything. The policy allows same-origin content plus fonts from the two
        // listed font hosts.
        result.Headers.Add("Content-Security-Policy-Report-Only", "default-src 'self'; font-src 'self' https://fonts.googleapis.com https://fonts.gstatic.com;");
        // StringContent defaults to text/plain, which would show the markup as text. This header
        // carries no charset, so the UTF-8 meta tag in the head is what declares the encoding.
        result.Content.Headers.ContentType = new MediaTypeHeaderValue("text/html");
        return result;
    }

    /// <summary>
    /// The head is left open here. Exactly one of the three branches below appends the title and
    /// the closing head tag, and BuildHTML must come after it, because it supplies the body and the
    /// closing html tag.
    /// </summary>
    private string _GetTextMessage(string MessageToken)
    {
        
        string html = "<!DOCTYPE html><html><head>";
        html += "<meta http-equiv='Content-Type' content='text/html; charset=UTF-8'>";
        html += "<meta content='width=device-width, initial-scale=1' name='viewport'>";
        if (System.Web.HttpContext.Current.Request.UserHostAddress != "::1")
        {
            //This is not localhost
            html += "<link href ='/CM/includes/TextMessageStyle.css' rel = 'stylesheet'>";
            html += "<link href ='/ZENRETIX/ZENRETIX_Styles/styles_new.css' rel = 'stylesheet'>";
            html += "<meta property='og:image' content='/CM/images/favicon/apple-touch-icon.png'/>";
            html += "<meta property='og:image:type' content='image/png' />";
            html += "<meta property='og:image:width' content='72' />";
            html += "<meta property='og:image:height' content='72' />";
            html += "<link rel='icon' type='image/x-icon' href='/CM/images/favicon/favicon.ico'>";
            html += "<link rel='icon' type='image/png' sizes='16x16' href='/CM/images/favicon/favicon-16x16.png'>";
            html += "<link rel='icon' type='image/png' sizes='32x32' href='/CM/images/favicon/favicon-32x32.png'>";
            html += "<link rel='icon' type='image/png' sizes='48x48' href='/CM/images/favicon/favicon_48x48.png'>";
            html += "<link rel='icon' type='image/png' sizes='64x64' href='/CM/images/favicon/favicon_64x64.png'>";
            html += "<link rel='icon' type='image/png' sizes='96x96' href='/CM/images/favicon/favicon-96x96.png'>";
            html += "<link rel='icon' type='image/png' sizes='128x128' href='/CM/images/favicon/favicon_128x128.png'>";
            html += "<link rel='apple-touch-icon' sizes='180x180' href='/CM/images/favicon/apple-touch-icon.png'>";
            html += "<link rel='icon' type='image/png' sizes='192x192' href='/CM/images/favicon/android-chrome-192x192.png'>";
            html += "<link rel='icon' type='image/png' sizes='512x512' href='/CM/images/favicon/android-chrome-512x512.png'>";
        }
        else
        {
            //Localhost
            html += "<link href ='/includes/TextMessageStyle.css' rel = 'stylesheet'>";
            html += "<link href ='/ZENRETIX_Styles/styles_new.css' rel = 'stylesheet'>";
            html += "<meta property='og:image' content='/images/apple-touch-icon.png' />";
            html += "<meta property='og:image:type' content='image/png' />";
            html += "<meta property='og:image:width' content='72' />";
            html += "<meta property='og:image:height' content='72' />";
            html += "<link rel='icon' type='image/x-icon' href='/images/favicon/favicon.ico'/>";
            html += "<link rel='icon' type='image/png' sizes='16x16' href='/images/favicon/favicon-16x16.png'>";
            html += "<link rel='icon' type='image/png' sizes='32x32' href='/images/favicon/favicon-32x32.png'>";
            html += "<link rel='icon' type='image/png' sizes='48x48' href='/images/favicon/favicon_48x48.png'>";
            html += "<link rel='icon' type='image/png' sizes='64x64' href='/images/favicon/favicon_64x64.png'>";
            html += "<link rel='icon' type='image/png' sizes='96x96' href='/images/favicon/favicon-96x96.png'>";
            html += "<link rel='icon' type='image/png' sizes='128x128' href='/images/favicon/favicon_128x128.png'>";
            html += "<link rel='apple-touch-icon' sizes='180x180' href='/images/favicon/apple-touch-icon.png'>";
            html += "<link rel='icon' type='image/png' sizes='192x192' href='/images/favicon/android-chrome-192x192.png'>";
            html += "<link rel='icon' type='image/png' sizes='512x512' href='/images/favicon/android-chrome-512x512.png'>";
        }
        // A token of "-1" returns a sample page without a database lookup.
        if (!MessageToken.Equals("-1"))
        {
            try
            {
                System.Data.DataTable dt = PhoneSMS.GetCMMessageByMessageToken(PhoneSMS.MessageTypeText, MessageToken);
                // If the token matches nothing, dt.Rows[0] throws and the catch below renders the
                // not-found page. The title is encoded here for the title tag, and BuildHTML
                // encodes it again separately for the body.
                html = html + "<title>" + HttpUtility.HtmlEncode(dt.Rows[0]["Title"].ToString()) + " message</title></head>";
                html += BuildHTML(dt.Rows[0]["Title"].ToString(), dt.Rows[0]["message"].ToString());
            }
            catch
            {
                html += "<title>zenretix Message</title></head>";
                html += BuildHTML("Message Not Found", "Message Not Found");
            }
        }
        else
        {
            html += "<title>Example Title</title></head>";
            html += BuildHTML("Example Title", "Example Text Message.");
        }

        return html;
    }

    private static string LinkifyMessage(string text)
    {
        // Null or blank input gives an empty blurb instead of an exception.
        if (string.IsNullOrWhiteSpace(text))
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder(text.Length + 32);
        // "\r\n" is listed first so a Windows line end yields one br tag, not two.
        string[] lines = text.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
        for (int li = 0; li < lines.Length; li++)
        {
            if (li > 0)
            {
                sb.Append("<br>");
            }
            // Only single spaces separate words; tabs stay inside a word, and IsUrl rejects any
            // word that holds one. Runs of spaces produce empty entries.
            string[] parts = lines[li].Split(new[] { ' ' }, StringSplitOptions.None);
            for (int i = 0; i < parts.Length; i++)
            {
                // The separator is appended before the empty-word skip, so "a  b" splits into "a",
                // "", "b" and is rebuilt as "a  b", keeping the number of spaces.
                if (i > 0)
                {
                    sb.Append(" ");
                }
                string token = parts[i];
                if (string.IsNullOrEmpty(token))
                {
                    continue;
                }
                // Trailing punctuation is split off so "x.com)." links "x.com" and prints ")."
                // after the link. Leading punctuation is not trimmed. A word made only of these
                // characters leaves an empty core, which matches neither test and is encoded
                // whole.
                string core = token.TrimEnd('.', ',', ';', ':', '!', '?', ')', ']', '}', '"', '\'');
                string suffix = token.Substring(core.Length);
                if (IsEmail(core))
                {
                    sb.Append("<a href=\"mailto:")
                        .Append(HttpUtility.HtmlAttributeEncode(core))
                        .Append("\">")
                        .Append(HttpUtility.HtmlEncode(core))
                        .Append("</a>");
                    if (!string.IsNullOrEmpty(suffix))
                    {
                        sb.Append(HttpUtility.HtmlEncode(suffix));
                    }
                    continue;
                }
                string href;
                if (IsUrl(core, out href))
                {
                    sb.Append("<a href=\"")
                        .Append(HttpUtility.HtmlAttributeEncode(href))
                        .Append("\" target=\"_blank\" rel=\"noopener noreferrer\">")
                        .Append(HttpUtility.HtmlEncode(core))
                        .Append("</a>");
                    if (!string.IsNullOrEmpty(suffix))
                    {
                        sb.Append(HttpUtility.HtmlEncode(suffix));
                    }
                    continue;
                }
                // Non-link words are encoded whole, including any trailing punctuation.
                sb.Append(HttpUtility.HtmlEncode(token));
            }
        }
        return sb.ToString();
    }

    private static bool IsEmail(string token)
    {
        if (string.IsNullOrWhiteSpace(token))
        {
            return false;
        }
        int at = token.IndexOf('@');
        if (at <= 0 || at != token.LastIndexOf('@'))
        {
            return false;
        }
        // The guard keeps the start index at or below the length, because a larger start index
        // makes IndexOf throw. Despite its name, lastDot holds the first '.' found from at+2
        // onward.
        int lastDot = at + 2 <= token.Length ? token.IndexOf('.', at + 2) : -1;
        if (lastDot < 0)
        {
            return false;
        }
        if (token.Contains("://"))
        {
            return false;
        }
        foreach (char c in token)
        {
            // char.IsLetterOrDigit also accepts non-ASCII letters and digits.
            if (!(char.IsLetterOrDigit(c) || c == '@' || c == '.' || c == '_' || c == '-' || c == '+'))
            {
                return false;
            }
        }
        return true;
    }

    private static bool IsUrl(string token, out string href)
    {
        href = null;
        if (string.IsNullOrWhiteSpace(token))
        {
            return false;
        }
        foreach (char c in token)
        {
            if (char.IsWhiteSpace(c) || char.IsControl(c))
            {
                return false; 
            }
        }
        if (token.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
            token.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            Uri u;
            if (Uri.TryCreate(token, UriKind.Absolute, out u) && IsValidUrlHost(u.Host))
            {
                href = token;
                return true;
            }
            return false;
        }
        if (token.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
        {
            string candidate = "https://" + token;
            Uri u2;
            if (Uri.TryCreate(candidate, UriKind.Absolute, out u2) && IsValidUrlHost(u2.Host))
            {
                href = candidate;
                return true;
            }
            return false;
        }
        if (token.Contains(".") && !token.Contains("@"))
        {
            string c = "https://" + token;
            Uri u3;
            if (Uri.TryCreate(c, UriKind.Absolute, out u3) && IsValidUrlHost(u3.Host))
            {
                href = c;
                return true;
            }
        }
        return false;
    }

    private static bool IsValidUrlHost(string host)
    {
        if (string.IsNullOrWhiteSpace(host))
        {
            return false;
        }
        string[] labels = host.Split('.');
        if (labels.Length < 2)
        {
            return false;
        }
        string tld = labels[labels.Length - 1];
        if (tld.Length < 2)
        {
            return false;
        }
        foreach (char c in tld)
        {
            if (!char.IsLetter(c))
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Writes the body and closes the document. The logo path uses the same loopback test as the
    /// head, the title is HTML-encoded, and the message is inserted only through LinkifyMessage.
    /// </summary>
    private string BuildHTML(string theTitle, string theMessage)
    {
        string html = "<body><div class='device_textarea'><div class='long_sms_image_area'>";
        if (System.Web.HttpContext.Current.Request.UserHostAddress != "::1")
        {
            //This is not localhost
            html += "<img src='/CM/LoadSchoolImages.asmx/GetSchoolLogo' style='border-width:0px;max-width: 190px; max-height: 72px;'>";
        }
        else
        {
            html += "<img src='/LoadSchoolImages.asmx/GetSchoolLogo' style='border-width:0px;max-width: 190px; max-height: 72px;'>";

        }
        html += "</div>" +
              "<div class='mainContent'>" +
                "<div class='long_sms_text_area'>" +
                  "<div class='long_sms_text_area_container'>" +
                    "<span class='text_zenretix_sms_headline'>" + HttpUtility.HtmlEncode(theTitle) + "</span>" +
                    "<span class='blurb'>" + LinkifyMessage(theMessage) + "</span>" +
                  "</div>" +
                "</div>" +
              "</div>" +
              "</div></body></html>";
        return html;
    }
}
