/*
 * Ends a signed-in visit on its first load by removing the forms-authentication ticket and
 * abandoning the session. The login link then sends the user back to Login.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using BririVio;

public partial class logout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            FormsAuthentication.SignOut();
            Session.Abandon();
        }
    }

    protected void lb_login_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Login.aspx");
    }
}
