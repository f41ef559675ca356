/*
 * Shows a not-authorized message in Spanish when the language cookie holds "es" and in English
 * otherwise; its link sends the user to the home page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class NotAuth : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {

            string sLanguage = "en";
            if (Request.Cookies["Default_Parent_Language_Cookie"] != null)
            {
                sLanguage = Request.Cookies["Default_Parent_Language_Cookie"].Value;
            }            

            // Without the cookie the language stays "en"; any unknown value falls through to the
            // English default.
            switch (sLanguage)
            {
                case "es":
                    lbl_Auth_message.Text = "No está autorizado para ver esta página. Consulte con el administrador que le conceda acceso ZENRETIX.";
                    break;

                case "en":
                    lbl_Auth_message.Text = "You are not Authorized to view this page.  Check with your zenretix Administrator to grant you access.";
                    break;

                default:
                    lbl_Auth_message.Text = "You are not Authorized to view this page.  Check with your zenretix Administrator to grant you access.";
                    break;
            }


            
        }
    }

    protected void lb_Auth_Click(object sender, EventArgs e)
    {
        // Redirect with only a URL ends the current response.
        HttpContext.Current.Response.Redirect("~/Default.aspx");
    }
}
