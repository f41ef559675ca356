using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class error : Page
{
    protected PlaceHolder ph_general_error;
    protected Label lbl_error_header;
    protected Label lbl_error_message_label;
    protected Label lbl_error_message_data;
    protected Label lbl_error_page_label;
    protected Label lbl_error_page_data;
    protected Label lbl_error_stack_label;
    protected Label lbl_error_stack_data;
    protected Label lbl_error_footer;
    protected PlaceHolder ph_404_error;
    protected Label lbl_404_header;
    protected PlaceHolder ph_database_update_error;
    protected Label lbl_db_update_header;
    protected Label lbl_db_update_successes_label;
    protected Label lbl_db_update_successes_data;
    protected Label lbl_db_update_errors_label;
    protected Label lbl_db_update_errors_data;

    #region "Events"

    protected void Page_PreInit(object sender, EventArgs e)
    {
        // Set the master page for the request based on the browser type
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Convert.ToInt16 turns a missing cache entry into 0, which matches no branch below and
        // falls through to the unknown errorType prompt.
        var errorType = Convert.ToInt16(HttpContext.Current.Cache["ErrorType"]);
        var host = Request.Url.Host;

        // This check comes before errorType, so a visitor without a login or FamRefNum only sees
        // the general panel with its message and stack hidden, whatever error was cached.
        if (!Request.IsAuthenticated || (HttpContext.Current.Session == null) || (HttpContext.Current.Session["FamRefNum"] == null))
        {
            // First, check whether the user has logged in. If not, we won't get useful errors.
            lbl_error_message_label.Visible = false;
            lbl_error_message_data.Visible = false;
            lbl_error_stack_label.Visible = false;
            lbl_error_stack_data.Visible = false;
            ph_general_error.Visible = true;
        }
        else if (errorType == 12)
        {
            // Populate the file name that Default.aspx wasn't able to find
            var filename = Convert.ToString(HttpContext.Current.Cache["PageString_" + host]);
            // The file name is HTML-encoded because it comes from the requested URL and is written
            // into the label as markup.
            lbl_404_header.Text = "The page " + HttpUtility.HtmlEncode(filename) + " does not exist.";
            ph_404_error.Visible = true;
        }
        else if (errorType == 11)
        {
            // Populate the error message, page, and stack trace for the recorded error
            lbl_error_message_data.Text = EncodeCachedText(HttpContext.Current.Cache["ErrorString_" + host]);
            lbl_error_page_data.Text = EncodeCachedText(HttpContext.Current.Cache["PageString_" + host]);
            lbl_error_stack_data.Text = EncodeCachedText(HttpContext.Current.Cache["StackTraceString_" + host]);
            ph_general_error.Visible = true;
        }
        else if (errorType == 13)
        {
            // Database update results
            lbl_db_update_successes_data.Text = EncodeCachedText(HttpContext.Current.Cache["DbUpdateSuccesses"]);
            lbl_db_update_errors_data.Text = EncodeCachedText(HttpContext.Current.Cache["DbUpdateErrors"]);
            ph_database_update_error.Visible = true;
        }
        else
        {
            // Invalid or unknown errorType
            SqlGenericFunctions.PromptProgrammer("Unknown errorType " + errorType + ".");
        }

        // lbl_error_page_label and lbl_error_page_data aren't used. Make sure they're not visible.
        lbl_error_page_label.Visible = false;
        lbl_error_page_data.Visible = false;
    }

    /// <summary>
    /// Replaces html tags in cached text with HTML-encoded equivalents and then unencodes <br> which is used as a new-line character in row values (e.g., BLDG_MSG).
    /// </summary>
    /// <param name="cachedValue"></param>
    /// <returns></returns>
    private static string EncodeCachedText(object cachedValue)
    {
        // Encoding first and then restoring only the escaped <br> lets line breaks render while
        // every other tag in the cached text still shows as text. A null value becomes an empty
        // string.
        return HttpUtility.HtmlEncode(Convert.ToString(cachedValue)).Replace("&lt;br&gt;", "<br>");
    }

    #endregion
}
