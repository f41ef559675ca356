/*
 * Ends a student's sign-in. On the first request it shows the desktop or mobile message, then
 * removes the forms-authentication cookie and abandons the session. Its link buttons send the user
 * back to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using ZENRETIXRenewals;
using TelmeLio;


public partial class logout : System.Web.UI.Page
{
    /// <summary>
    /// Cotains Javascript functions used in the pages
    /// </summary>
    protected javascript_functions IncJavaScriptFunctions;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (this.Page.IsPostBack == false)
        {
            // set the style for the login controls based on mobile or not
            if (PrireTia.Common.DetermineMobile() == false)
            {
                this.ph_Desktop.Visible = true;
                this.ph_Mobile.Visible = false;
            }
            else
            {
                this.MobileWrapper.Attributes.Add("Style", "background-image: url('./images/LoginMobile.jpg');background-repeat: no-repeat;background-position: center center;");
                this.ph_Desktop.Visible = false;
                this.ph_Mobile.Visible = true;

            }
            // SignOut removes the forms-authentication ticket, and Abandon ends the session at the
            // end of this request, so the next login page request starts with no session state.
            FormsAuthentication.SignOut();
            Session.Abandon();
        }
    }

    protected void lb_login_Click(object sender, System.EventArgs e)
    { 
        // The login page builds its school-year choices and session specs again on this fresh
        // request.
        Response.Redirect("~/Login.aspx");
    }

}
