/*
 * Shows the session-timeout page in either a desktop or a mobile layout, chosen on the first
 * request. Clicking the link button sends the user back to the login page.
 */
using System;
using System.Data.Common;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Session_Time_out: System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request picks the layout; a postback keeps placeholder visibility as it
        // was.
        if (Page.IsPostBack == false)
        {
            if (PrireTia.Common.DetermineMobile() == false)
            {
                ph_Desktop.Visible = true;
                ph_Mobile.Visible = false;
            }
            else
            {
                MobileWrapper.Attributes.Add("Style", "background-image: url('./images/LoginMobile.jpg');background-repeat: no-repeat;background-position: center center;");
                ph_Desktop.Visible = false;
                ph_Mobile.Visible = true;
            }
        }
    }

    protected void lb_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Login.aspx");
    }
}
