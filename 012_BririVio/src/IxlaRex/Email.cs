/*
 * Defines shared inline CSS strings and HTML table fragments for building email bodies, plus a
 * SendEmail overload that creates a new MySqlConnection from DataAccess.ConnectionString and
 * passes it, with the message details, to the overload that takes a connection.
 */
using System.Data.Common;
using System.Web;
using TelmeLio;
using MySql.Data.MySqlClient;


namespace IxlaRex
{
    public partial class GeneralStore
    {
        /// <summary>
        /// Contains functions to format and send Emails
        /// </summary>
        public partial class Email
        {
            // =====================================================================
            // Shared inline-style tokens.
            private const string FontStack = "font-family:'Roboto',Arial,Helvetica,sans-serif;";
            /// <summary>
            /// Text, bold text and title styles all set margin 0 and white-space pre-wrap, so line
            /// breaks in the message show up as written.
            /// </summary>
            private const string TextStyle = "font-family:'Roboto',Arial,Helvetica,sans-serif;font-size:14px;line-height:20px;color:#44464F;margin:0;white-space:pre-wrap;";
            private const string TextBoldStyle = "font-family:'Roboto',Arial,Helvetica,sans-serif;font-size:14px;line-height:20px;color:#44464F;font-weight:bold;margin:0;white-space:pre-wrap;";
            private const string TitleStyle = "font-family:'Roboto',Arial,Helvetica,sans-serif;font-size:20px;line-height:28px;font-weight:bold;color:#111111;margin:0;white-space:pre-wrap;";
            private const string LinkStyle = "color:#44464F;text-decoration:underline;";
            private const string ButtonLinkStyle = "font-family:'Roboto',Arial,Helvetica,sans-serif;font-size:14px;line-height:20px;color:#FFFFFF;text-decoration:none;display:inline-block;padding:10px 24px;border-radius:100px;background-color:#46464A;";

            /// <summary>
            /// BlockOpen and BlockClose must be used as a pair; together they wrap content in a
            /// full-width table cell with 24px of space below.
            /// </summary>
            private const string BlockOpen = "<table role=\"presentation\" width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\"><tr><td style=\"padding:0 0 24px 0;\">";
            private const string BlockClose = "</td></tr></table>";
            /// <summary>
            /// An 8px spacer row above a 1px gray rule.
            /// </summary>
            private const string DividerGray = "<table role=\"presentation\" width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\"><tr><td height=\"8\" style=\"height:8px;line-height:8px;font-size:1px;\">&nbsp;</td></tr><tr><td height=\"1\" bgcolor=\"#C1C5C8\" style=\"height:1px;line-height:1px;font-size:1px;background-color:#C1C5C8;\">&nbsp;</td></tr></table>";
            /// <summary>
            /// This is a style attribute to place inside a td tag; its border color is the token
            /// {{PrimaryColor}}, not an actual color value.
            /// </summary>
            private const string LeftBorderCell = "style=\"border-left:1px solid {{PrimaryColor}};padding-left:23px;\"";
            
            /// <summary>
            /// Sends an e-mail
            /// </summary>
            /// <param name="subject">The Subject</param>
            /// <param name="body">The Body of the e-mail</param>
            /// <param name="contactEmail">The e-mail address</param>
            /// <param name="replyToEmail">The reply-To e-mail</param>
            public static bool SendEmail(string subject, string body, string contactEmail,string replyToEmail="")
            {
                // Every call creates its own connection. replyToEmail defaults to an empty string
                // when the caller leaves it out.
                return SendEmail(new MySqlConnection(DataAccess.ConnectionString()), subject, body, contactEmail, replyToEmail);
            }
        }
    }
}
