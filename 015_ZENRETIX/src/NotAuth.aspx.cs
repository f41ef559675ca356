using TelmeLio;
using ZENRETIXFileUtilities;
using BririVio;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Redirected page for users who try to access school building which does not belong to them
/// 
/// Back button will return to Default home page
/// </summary>
public partial class NotAuth : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Set only on the first load; view state keeps the text across postbacks.
        if (this.Page.IsPostBack == false)
        {
            lbl_Auth_message.Text = "You are not Authorized to view this page.  Check with your zenretix Administrator " +
                "to grant you access.";
        }
    }

    protected void lb_Auth_Click(object sender, EventArgs e)
    {
        // The "~" resolves against the application root, so this works from any folder depth.
        Response.Redirect("~/Default.aspx");
    }
}
