/*
 * Shows a fixed not-authorized message and picks Mobile.master or the student master in PreInit
 * from PrireTia.Common.DetermineMobile(), since a master page must be chosen that early; the link
 * button returns to Default.aspx.
 */
using TelmeLio;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class NotAuth : System.Web.UI.Page
{
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
            Page.MasterPageFile = "~/Mobile.master";
        else
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            lbl_Auth_message.Text = "You are not Authorized to view this page.  Check with your zenretix Administrator to grant you access.";
        }
    }

    protected void lb_Auth_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Default.aspx");
    }
}
