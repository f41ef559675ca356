using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;

public partial class error : System.Web.UI.Page
{
    protected void Page_PreInit(object sender, EventArgs e)
    {
        Page.MasterPageFile = "~/ZENRETIX_online_POS.master";
    }



    protected void Page_Load(object sender, EventArgs e)
    {
        //this should take place first in case we can't show them the desired page.
        //figure out what kind of error occurred
        short errorType = Convert.ToInt16(System.Web.HttpContext.Current.Cache["ErrorType"]);
        // Cache entries are keyed by host name, so errors cached for one host are not shown on
        // another.
        string STR_UsrlSuffix = "_" + Request.Url.Host;


        //is this person logged in?
        if (Request.IsAuthenticated)
        {

            //find out what the error is and if it's ok to share the data with the user
            if (errorType == 12)
            {
                string bogusPageName = Convert.ToString(System.Web.HttpContext.Current.Cache["PageString" + STR_UsrlSuffix]);

                //encode this to prevent cross-site scripting: http://www.asp.net/security/quick-start-xss/section/add-content-safely
                lbl_404_header.Text = "The page " + HttpUtility.HtmlEncode(bogusPageName) + " does not exist.";
                ph_404_error.Visible = true;
            }
            else if (errorType == 11)
            {
                //encode these three to prevent cross-site scripting: http://www.asp.net/security/quick-start-xss/section/add-content-safely
                lbl_error_message_data.Text = HttpUtility.HtmlEncode(Convert.ToString(System.Web.HttpContext.Current.Cache["ErrorString" + STR_UsrlSuffix]));
                lbl_error_page_data.Text = HttpUtility.HtmlEncode(Convert.ToString(System.Web.HttpContext.Current.Cache["PageString" + STR_UsrlSuffix]));
                lbl_error_stack_data.Text = EncodeKeepingLineBreaks(HttpContext.Current.Cache["StackTraceString" + STR_UsrlSuffix]);
                ph_general_error.Visible = true;
            }
            else if (errorType == 13)
            {
                //encode these two to prevent cross-site scripting: http://www.asp.net/security/quick-start-xss/section/add-content-safely
                lbl_db_update_successes_data.Text = EncodeKeepingLineBreaks(HttpContext.Current.Cache["DbUpdateSuccesses"]);
                lbl_db_update_errors_data.Text = EncodeKeepingLineBreaks(HttpContext.Current.Cache["DbUpdateErrors"]);
                ph_database_update_error.Visible = true;
            }
            else
            {
                //notify the programmer
                SqlGenericFunctions.PromptProgrammer("Unknown errorType " + errorType + ".");
            }
        }
        else //this person isn't logged in
        {
            lbl_error_message_label.Visible = false;

            lbl_error_message_data.Visible = false;

            lbl_error_stack_label.Visible = false;

            lbl_error_stack_data.Visible = false;

            ph_general_error.Visible = true;
        }

        // The page label and value are hidden in every case, including after the type 11 branch
        // has filled them in.
        lbl_error_page_label.Visible = false;

        lbl_error_page_data.Visible = false;
    }

    /// <summary>
    /// Helper function, don't call directly
    /// </summary>
    /// <param name="cachedText"></param>
    private static string EncodeKeepingLineBreaks(object cachedText)
    {
        // Existing <br> tags are turned into line breaks before encoding, then the line breaks are
        // turned back into <br> afterwards. This keeps the breaks while every other tag is
        // encoded.
        return HttpUtility.HtmlEncode(Convert.ToString(cachedText).Replace(@"<br>", "\r\n")).Replace("\r\n", @"<br>");
    }

}
