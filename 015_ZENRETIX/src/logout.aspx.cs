/*
 * Shows the logout page, whose link sends the user back to Login.aspx.
 */
using System;

public class logout : System.Web.UI.Page
{
    protected javascript_functions IncJavaScriptFunctions;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.ScriptManager ScriptManager1;

    /// <summary>
    /// Nothing happens on load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    // Log back on
    protected void lb_login_Click(object sender, EventArgs e)
    {
        // Redirect to login page.
        Response.Redirect("~/Login.aspx");
    }
}
