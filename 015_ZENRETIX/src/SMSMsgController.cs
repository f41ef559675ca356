/*
 * Serves a stand-alone HTML page that shows one stored text message, looked up by a token taken
 * from the URL. The handler asks _GetTextMessage for the page text. That method writes the head
 * with fonts, styles and icons, choosing path prefixes by whether the request came from the
 * loopback address, then appends the body from BuildHTML. BuildHTML wraps the title and message in
 * a phone-like layout and sends the message through LinkifyMessage. LinkifyMessage HTML-encodes
 * each space-separated word and turns e-mail and web addresses into links, using IsEmail, IsUrl
 * and IsValidUrlHost.
 */
using BririVio;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using System.Web.Http;

public class SMSMsgController : ApiController
{

    [System.Web.Http.Route("~/SMSMsg/{MessageID}")]
    public HttpResponseMessage GetSMSMsg(string MessageID)
    {
        // The page is returned as a raw string with a text/html content type, so Web API does not
        // serialize or negotiate it.
        string textMessageHTML = _GetTextMessage(MessageID);
        var response = new HttpResponseMessage();
        response.Content = new StringContent(textMessageHTML);
        response.Content.Headers.ContentType = new MediaTypeHeaderValue("text/html");
        return response;
    }

    #region Private functions
    /// <summary>
    /// The head opened here is closed by whichever branch below writes the title, so every path
    /// must append both the title and &lt;/head&gt; before the body.
    /// </summary>
    private string _GetTextMessage(string MessageToken)
    {
        //Build page CSS and JS links.
        string content = "<!DOCTYPE html><html><head>";
        //Load META stuff
        content += "<meta http-equiv='Content-Type' content='text/html; charset=UTF-8'>";
        content += "<meta content='width=device-width, initial-scale=1' name='viewport'>";
        content += "<meta name='format-detection' content='telephone=no'>";
        //Load google fonts
        
        content += "<link rel=\"preconnect\" href=\"https://fonts.googleapis.com\">";
        content += "<link rel=\"preconnect\" href=\"https://fonts.gstatic.com\" crossorigin=\"\">";
        content += "<link href=\"https://fonts.googleapis.com/css2?family=Roboto+Condensed:ital,wght@0,100..900;1,100..900&family=Roboto+Slab:wght@100..900&family=Roboto:ital,wght@0,100;0,300;0,400;0,500;0,700;0,900;1,100;1,300;1,400;1,500;1,700;1,900&display=swap\" rel=\"stylesheet\">";

        // "::1" is the IPv6 loopback, so only requests from the same machine take the
        // root-relative paths below; every other client gets the /ZENRETIX prefix.
        if (System.Web.HttpContext.Current.Request.UserHostAddress != "::1")
        {
            //Load LINK stuff.
            content += "<link href ='/ZENRETIX/includes/TextMessageStyle.css' rel = 'stylesheet'>";
            content += "<link href ='/ZENRETIX/ZENRETIX_Styles/styles_new.css' rel = 'stylesheet'>";
            content += "<meta property='og:image' content='ZENRETIX/images/apple-touch-icon.png' />";
            content += "<meta property='og:image:type' content='image/png' />";
            content += "<meta property='og:image:width' content='72' />";
            content += "<meta property='og:image:height' content='72' />";

            content += "<link rel='icon' type='image/x-icon' href='/ZENRETIX/images/favicon.ico'/>";
            content += "<link rel='apple-touch-icon' sizes='180x180' href='/ZENRETIX/images/apple-touch-icon.png'/>";
            content += "<link rel='icon' type='image/png' sizes='32x32' href='/ZENRETIX/images/favicon-32x32.png'/>";
            content += "<link rel='icon' type='image/png' sizes='192x192' href='/ZENRETIX/images/android-chrome-192x192.png'/>";
            content += "<link rel='icon' type='image/png' sizes='16x16' href='/ZENRETIX/images/favicon-16x16.png'/>";
            content += "<link rel='mask-icon' href='/ZENRETIX/images/safari-pinned-tab.svg' color='#5bbad5'/>";
        }
        else
        {
            content += "<link href ='/includes/TextMessageStyle.css' rel = 'stylesheet'>";
            content += "<link href ='/ZENRETIX_Styles/styles_new.css' rel = 'stylesheet'>";
            content += "<meta property='og:image' content='/images/apple-touch-icon.png' />";
            content += "<meta property='og:image:type' content='image/png' />";
            content += "<meta property='og:image:width' content='72' />";
            content += "<meta property='og:image:height' content='72' />";

            content += "<link rel='icon' type='image/x-icon' href='/images/favicon.ico'/>";
            content += "<link rel='apple-touch-icon' sizes='180x180' href='/images/apple-touch-icon.png'/>";
            content += "<link rel='icon' type='image/png' sizes='32x32' href='/images/favicon-32x32.png'/>";
            content += "<link rel='icon' type='image/png' sizes='192x192' href='/images/android-chrome-192x192.png'/>";
            content += "<link rel='icon' type='image/png' sizes='16x16' href='/images/favicon-16x16.png'/>";
            content += "<link rel='mask-icon' href='/images/safari-pinned-tab.svg' color='#5bbad5'/>";
        }

        //Actually load text message if it exists
        if (!MessageToken.Equals("-1"))
        {
            try
            {
                // Any exception from the lookup or from reading the row falls to the catch and
                // shows a not-found page; for example, a table with no rows makes Rows[0] throw.
                DataTable dt = PhoneSMS.GetMessageByMessageToken(PhoneSMS.MessageTypeText, MessageToken);

                content += "<title>" + dt.Rows[0]["SchoolName"].ToString() + " message</title></head>";
                content += BuildHTML(dt.Rows[0]["SchoolName"].ToString(), dt.Rows[0]["message"].ToString());
            }
            catch
            {
                content += "<title>zenretix Message</title></head>";
                content += BuildHTML("Message Not Found", "Message Not Found");
            }
           }
        else //load test text message if no message token given.
        {
            content += "<title>Example Title</title></head>";
            content += BuildHTML("Example Title", "Example Text Message.");
        }
        return content;
    }

    /// <summary>
    /// Splits the text into lines joined by &lt;br&gt; and each line into words on single spaces,
    /// rejoined with one space each. Empty tokens from runs of spaces are skipped, but their
    /// separating space is still written, so "a  b" becomes ["a","","b"] and is output as "a  b".
    /// Null or whitespace-only input yields an empty string.
    /// </summary>
    private static string LinkifyMessage(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return string.Empty;
        }

        StringBuilder html = new StringBuilder(text.Length + 32);
        // "\r\n" is listed first so that, at the same position, it wins over "\r", and a CRLF
        // ending produces one break rather than two.
        string[] lines = text.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

        for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
        {
            if (lineIndex > 0)
            {
                html.Append("<br>");
            }

            string[] tokens = lines[lineIndex].Split(new[] { ' ' }, StringSplitOptions.None);
            for (int tokenIndex = 0; tokenIndex < tokens.Length; tokenIndex++)
            {
                if (tokenIndex > 0)
                {
                    html.Append(" ");
                }

                string rawToken = tokens[tokenIndex];
                if (string.IsNullOrEmpty(rawToken))
                {
                    continue;
                }

                // Split trailing punctuation off the core token so URLs and
                // emails followed by a sentence-ending "." / ","/";" etc still link.
                const string trailingPunctuation = ".,;:!?)]}'\"";
                // For "example.com).", core is "example.com" and trailing is ")."; only the core
                // is linked and the trailing part is encoded after the link. If the token is all
                // punctuation, core is empty, neither check matches, and the whole raw token is
                // encoded.
                string core = rawToken.TrimEnd(trailingPunctuation.ToCharArray());
                string trailing = rawToken.Substring(core.Length);

                // The e-mail test runs first so that an address, which also contains a dot, gets a
                // mailto link rather than a web link.
                if (IsEmail(core))
                {
                    html.Append("<a href=\"mailto:")
                        .Append(HttpUtility.HtmlAttributeEncode(core))
                        .Append("\">")
                        .Append(HttpUtility.HtmlEncode(core))
                        .Append("</a>");
                    if (!string.IsNullOrEmpty(trailing))
                    {
                        html.Append(HttpUtility.HtmlEncode(trailing));
                    }
                    continue;
                }

                string href;
                if (IsUrl(core, out href))
                {
                    html.Append("<a href=\"")
                        .Append(HttpUtility.HtmlAttributeEncode(href))
                        .Append("\" target=\"_blank\" rel=\"noopener noreferrer\">")
                        .Append(HttpUtility.HtmlEncode(core))
                        .Append("</a>");
                    if (!string.IsNullOrEmpty(trailing))
                    {
                        html.Append(HttpUtility.HtmlEncode(trailing));
                    }
                    continue;
                }

                // A plain word keeps its trailing punctuation in the same encoded run.
                html.Append(HttpUtility.HtmlEncode(rawToken));
            }
        }

        return html.ToString();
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

        int dot = token.IndexOf('.', at + 2);
        if (dot < 0)
        {
            return false;
        }

        if (token.Contains("://"))
        {
            return false;
        }

        foreach (char c in token)
        {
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
        // Whitespace or control characters reject the token before any parsing is tried.
        foreach (char c in token)
        {
            if (char.IsWhiteSpace(c) || char.IsControl(c))
            {
                return false;
            }
        }

        if (token.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
            || token.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            Uri uri;
            // With an explicit scheme, the token itself becomes the href unchanged.
            if (Uri.TryCreate(token, UriKind.Absolute, out uri) && IsValidUrlHost(uri.Host))
            {
                href = token;
                return true;
            }
            return false;
        }

        if (token.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
        {
            Uri uri;
            string candidate = "https://" + token;
            if (Uri.TryCreate(candidate, UriKind.Absolute, out uri) && IsValidUrlHost(uri.Host))
            {
                href = candidate;
                return true;
            }
            return false;
        }

        // Bare host such as "example.com/path".
        // Require a dot in the host and a TLD that is entirely alphabetic so
        // things like "3.14" aren't linkified, since the TLD part is digits only.
        if (token.Contains(".") && !token.Contains("@"))
        {
            Uri uri;
            string candidate = "https://" + token;
            if (Uri.TryCreate(candidate, UriKind.Absolute, out uri) && IsValidUrlHost(uri.Host))
            {
                href = candidate;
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
    /// The logo path follows the same loopback rule as the head links, so the page is served under
    /// the /ZENRETIX prefix everywhere except on the same machine. theTitle is placed in the
    /// headline as given, while the message goes through LinkifyMessage, which encodes it.
    /// </summary>
    private string BuildHTML(string theTitle, string theMessage)
    {
        string retHTML = "<body><div class='device_textarea'><div class='long_sms_image_area'>"; // Create a wrapper around the phone message approximating the look of android and ios

        if (System.Web.HttpContext.Current.Request.UserHostAddress != "::1")
        { //When not local load LoadSchoolImages from zenretix folder
            retHTML += "<img src='/ZENRETIX/LoadSchoolImages.asmx/GetSchoolLogo' style='border-width:0px;max-width: 190px; max-height: 72px;'>"; // Add the school logo
        }
        else
        { //When local load loadschoolimages from root
            retHTML += "<img src='/LoadSchoolImages.asmx/GetSchoolLogo' style='border-width:0px;max-width: 190px; max-height: 72px;'>"; // Add the school logo
        }
        //Add text message
        retHTML += "</div><div class='mainContent'><div class='long_sms_text_area'>" + //Added mainContent div to help resolve flex forcing the footer off the page.
            "<div class='long_sms_text_area_container'><span class='text_zenretix_sms_headline'>" + theTitle + "</span>" +
            "<span class='blurb'>" + LinkifyMessage(theMessage) + "</span></div></div></div></div></body></html>";
        
        // This string closes body and html, so the caller appends nothing after it.
        return retHTML;
    }
    #endregion
}
