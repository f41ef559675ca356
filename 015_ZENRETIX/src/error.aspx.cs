/*
 * Shows one of three error panels, chosen by the ErrorType value in the application Cache, and
 * fills their labels from other Cache entries. Type 12 gives the missing-page panel, 11 the
 * general error and 13 the database-update results. Any other value is reported through
 * SqlGenericFunctions.PromptProgrammer.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.DynamicData;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class error : System.Web.UI.Page
{
    /// <summary>
    /// A missing ErrorType entry converts to 0, which falls through to the unknown-type branch.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //Get error type from Cache
        short err_type = Convert.ToInt16(HttpContext.Current.Cache["ErrorType"]);

        //Load inforamtional values from Cache
        if (err_type == 12)
        {
            string page_url = HttpContext.Current.Cache["PageString"].ToString();

            lbl_404_header.Text = "The page " + page_url + " does not exist.";

            //Display proper error label
            ph_404_error.Visible = true;
        }
        else if (err_type == 11)
        {
            lbl_error_message_data.Text = HttpContext.Current.Cache["ErrorString"].ToString();
            lbl_error_page_data.Text = HttpContext.Current.Cache["PageString"].ToString();
            lbl_error_stack_data.Text = HttpContext.Current.Cache["StackTraceString"].ToString();

            //Display proper error label
            ph_general_error.Visible = true;
        }
        else if (err_type == 13)
        {
            lbl_db_update_successes_data.Text = HttpContext.Current.Cache["DbUpdateSuccesses"].ToString();
            lbl_db_update_errors_data.Text = HttpContext.Current.Cache["DbUpdateErrors"].ToString();

            //Display proper error label
            ph_database_update_error.Visible = true;
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Unknown errorType " + err_type.ToString() + ".");
        }

        // The page label and its data are hidden after every branch, so the general error's page
        // text is set but never displayed.
        lbl_error_page_label.Visible = false;
        lbl_error_page_data.Visible = false;
    }
}
