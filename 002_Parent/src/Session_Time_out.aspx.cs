/*
 * Shows a session-expired message in the language stored in a cookie, picks a desktop or mobile
 * layout, and sends the user to the login page when a back link is clicked. Page_Load does all
 * setup on the first request, and lb_Click handles the redirect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Session_Time_out : System.Web.UI.Page
{
    #region "Page_Load"

    protected void Page_Load(object sender, EventArgs e)
    {

        // Runs only on the first request, not on postbacks such as the link click.
        if (!Page.IsPostBack)
        {
            // English is used when the cookie is absent, and any cookie value other than "es" also
            // ends in the English branch.
            string Language = "en";

            if (Request.Cookies["Default_Parent_Language_Cookie"] != null)
            {
                Language = Request.Cookies["Default_Parent_Language_Cookie"].Value;
            }

            lbl_message.Text = "Your session has timed out. Please sign in again.";
            lbl_Message_M.Text = "Your session has timed out. Please sign in again.";
            switch (Language)
            {
                //Spanish Translation
                case "es":
                    // The Spanish text holds a br tag, which the label renders as a line break.
                    lbl_message.Text = "Tu sesión ha expirado.<br/>Por favor, iniciar sesión de nuevo.";
                    lbl_Message_M.Text = "Tu sesión ha expirado.<br/>Por favor, iniciar sesión de nuevo.";
                    lb_back.Text = "Iniciar sesión";
                    lb_back_mobile.Text = "Iniciar sesión";
                    break;

                //English Translation
                case "en":
                default:
                    lbl_message.Text = "Your session has timed out. Please sign in again.";
                    lbl_Message_M.Text = "Your session has timed out. Please sign in again.";
                    lb_back.Text = "Login";
                    lb_back_mobile.Text = "Login";
                    break;
            }

            if (PrireTia.Common.DetermineMobile() == false)
            {
                ph_Desktop.Visible = true;
                ph_Mobile.Visible = false;
            }
            else
            {
                // Only the mobile layout gets the background image, set inline on its wrapper
                // panel.
                MobileWrapper.Attributes.Add("Style", "background-image: url('./images/LoginMobile.jpg');background-repeat: no-repeat;background-position: center center;");
                ph_Desktop.Visible = false;
                ph_Mobile.Visible = true;
            }
            update_panel_main.Update();
        }
    }

    #endregion

    #region "Events"
    protected void lb_Click(object sender, EventArgs e)
    {
        // Response.Redirect ends the current response, so no code after it runs.
        Response.Redirect("~/Login.aspx");
    }
    #endregion
}
