/*
 * Shows a signed-in user the details of a recorded error. The kind of error and its text are read
 * from the application cache. OnPreInit picks the master page from the session's administrator
 * flag, or sends unauthenticated users to the login page. Page_Load then fills and reveals one of
 * three panels: a general error with its stack trace (type 11), a missing page (type 12), or
 * database update results (type 13).
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;

public partial class error : System.Web.UI.Page
{

    /// <summary>
    /// The master page can only be assigned in PreInit, which is why the choice happens here rather
    /// than in Page_Load.
    /// </summary>
    protected override void OnPreInit(EventArgs e)
    {
        base.OnPreInit(e);
        // A session value that is missing or not a string counts as not signed in and causes a
        // redirect.
        if ((Request.IsAuthenticated) && (!String.IsNullOrEmpty((Session["UserAutoSequenceID"] as string))))
        {
            // A missing flag converts to 0 and selects the standard-user master.
            int isAdy = Convert.ToInt32(Session["IsAdministrator"]);
            if (isAdy == 1)
            {
                this.MasterPageFile = "~/Admin_User_V2.Master";
            }
            else
            {
                this.MasterPageFile = "~/Standard_User.Master";
            }


        }
        else
        {
            // Response.Redirect with one argument ends the current response, so Page_Load does not
            // run for these users.
            Response.Redirect("~/Login.aspx");
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Set up what type of error it is.
        short errorType = Convert.ToInt16(HttpContext.Current.Cache["ErrorType"]);
        // Types 11 and 12 read cache entries whose keys end in the request host. Type 13 reads
        // entries with fixed keys.
        string hostToLoad = Request.Url.Host;
        switch (errorType)
        {
            case 11:
                lbl_error_message_data.Text = HttpUtility.HtmlEncode(Convert.ToString(HttpContext.Current.Cache["ErrorString_" + hostToLoad]));
                lbl_error_page_data.Text = HttpUtility.HtmlEncode(Convert.ToString(HttpContext.Current.Cache["PageString_" + hostToLoad]));
                // Encoding leaves CR and LF alone, so the "\r\n" pairs survive it and can then be
                // turned into br tags.
                lbl_error_stack_data.Text = HttpUtility.HtmlEncode(Convert.ToString(HttpContext.Current.Cache["StackTraceString_" + hostToLoad])).Replace("\r\n", "<br>");
                ph_general_error.Visible = true;
                break;
            case 12:
                string pageString = Convert.ToString(HttpContext.Current.Cache["PageString_" + hostToLoad]);
                lbl_404_header.Text = "The page " + HttpUtility.HtmlEncode(pageString) + " does not exist.";
                ph_404_error.Visible = true;
                break;
            case 13:
                // Encoding turns any stored "<br>" into "&lt;br&gt;". This replace turns only
                // those back into real breaks.
                lbl_db_update_successes_data.Text = HttpUtility.HtmlEncode(Convert.ToString(HttpContext.Current.Cache["DbUpdateSuccesses"])).Replace("&lt;br&gt;", "<br>");
                lbl_db_update_errors_data.Text = HttpUtility.HtmlEncode(Convert.ToString(HttpContext.Current.Cache["DbUpdateErrors"])).Replace("&lt;br&gt;", "<br>"); ;
                ph_database_update_error.Visible = true;
                break;
            // A missing ErrorType converts to 0 and lands here, and no panel is made visible.
            default:
                SqlGenericFunctions.PromptProgrammer("Unknown errorType " + errorType.ToString() + ".");
                break;
        }

        // Might as well loose this.
        lbl_error_page_label.Visible = false;
        lbl_error_page_data.Visible = false;
    }
}
