/*
 * Shows an error page whose content comes from entries in the application cache. An ErrorType
 * entry picks the kind: 11 for a general exception, 12 for a missing page and 13 for database
 * update results. The texts come from cache keys ending with the request host name.
 * Unauthenticated visitors see only the general message, with its details hidden.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class error : System.Web.UI.Page
{
    #region Page_PreInit
    /// <summary>
    /// One of the first functions to execute in the 
    /// page life cycle.  Sets some page Oject's
    /// properties before control passes
    /// to the Page_Init
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }
    #endregion

    #region Page_Load
    /// <summary>
    /// Called when the Load lifecyle event occurs.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing ErrorType converts to 0, which ends in the unknown-type prompt for
        // authenticated users.
        short error_type = Convert.ToInt16(System.Web.HttpContext.Current.Cache["ErrorType"]);
        string host_string = Request.Url.Host;

        // Details are shown only to authenticated users.
        if (!Request.IsAuthenticated)
        {
            lbl_error_message_label.Visible = false;
            lbl_error_message_data.Visible = false;
            lbl_error_stack_label.Visible = false;
            lbl_error_stack_data.Visible = false;
            ph_general_error.Visible = true;
        }
        else
        {
            if (error_type == 12) // catch page not found
            {
                // Page and error texts are stored per host, so each host shows its own last error.
                string sPageString =
                    Convert.ToString(System.Web.HttpContext.Current.Cache["PageString_" + host_string]);
                lbl_404_header.Text =
                    "The page " + HttpUtility.HtmlEncode(sPageString) +
                    " does not exist.";
                ph_404_error.Visible = true;
            }
            else if (error_type == 11) // catch all other exceptions
            {
                // Cached texts are HTML-encoded before display; for the stack trace and database
                // lists the encoded <br> is turned back into a real tag, so line breaks render but
                // no other markup does.
                lbl_error_message_data.Text =
                    HttpUtility.HtmlEncode(
                        Convert.ToString(System.Web.HttpContext.Current.Cache["ErrorString_" + host_string]));
                lbl_error_page_data.Text =
                    HttpUtility.HtmlEncode(
                        Convert.ToString(System.Web.HttpContext.Current.Cache["PageString_" + host_string]));
                lbl_error_stack_data.Text =
                    HttpUtility.HtmlEncode(
                        Convert.ToString(
                            System.Web.HttpContext.Current.Cache["StackTraceString_" + host_string])).Replace("&lt;br&gt;", "<br>");
                ph_general_error.Visible = true;
            }
            else if (error_type == 13) //catch successful and unsuccessful database updates
            {
                lbl_db_update_successes_data.Text =
                    HttpUtility.HtmlEncode(
                        Convert.ToString(
                            System.Web.HttpContext.Current.Cache["DbUpdateSuccesses"])).Replace("&lt;br&gt;", "<br>");
                lbl_db_update_errors_data.Text =
                    HttpUtility.HtmlEncode(
                        Convert.ToString(
                            System.Web.HttpContext.Current.Cache["DbUpdateErrors"])).Replace("&lt;br&gt;", "<br>");
                ph_database_update_error.Visible = true;
            }
            else
            {
                // Any other type shows no error panel and only raises the programmer prompt.
                SqlGenericFunctions.PromptProgrammer(
                    "Unknown errorType " + error_type.ToString() + ".");

            }
        }

        // The page label and value are hidden on every path, including type 11, which filled them.
        lbl_error_page_label.Visible = false;
        lbl_error_page_data.Visible = false;
    }
    #endregion
}
