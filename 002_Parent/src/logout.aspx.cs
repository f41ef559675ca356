/*
 * Signs the parent out on first load by clearing the forms-authentication ticket and abandoning
 * the session, while showing a desktop or mobile logout message. The message is translated when
 * the default language is not English, and a link returns to the login page.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using PrireTia;

public partial class logout : System.Web.UI.Page
{
     /// <summary>
     /// Held in ViewState; yields an empty string rather than null when nothing has been stored.
     /// </summary>
     public string parent_language
     {
        get
        {
          string language = (string)ViewState["parent_language"];
          if(language != null)
          {
            return language;
          }
          return string.Empty;
        }
        set { ViewState["parent_language"] = value; }
     }

     protected void Page_Load(object sender, EventArgs e)
     {
        if(!Page.IsPostBack)
        {
          parent_language = LantaVo.Language.GetDefaultLanguage();
          // Only "es" has translations; any other non-English language keeps the text from the
          // markup.
          if(parent_language != "en")
          {
            TranslateLanguage();
          }

          if(!Common.DetermineMobile())
          {
            ph_Desktop.Visible = true;
            ph_Mobile.Visible = false;
          }
          else
          {
            MobileWrapper.Attributes.Add("Style","background-image: url('./images/LoginMobile.jpg');background-repeat: no-repeat;background-position: center center;"); 
            ph_Desktop.Visible = false;
            ph_Mobile.Visible = true;
          }


          // Runs only on the first request, so the later postback from the login link does not
          // sign out again.
          FormsAuthentication.SignOut();
          Session.Abandon();
        }
    }

    protected void lb_login_Click (object sender, EventArgs e)
    {
	    Response.Redirect("~/Login.aspx");        
    }

    protected void TranslateLanguage()
    {
      if(parent_language == "es"){
         lbl_logout_message.Text = "Han registrado fuera de la sesión de padres Online ZENRETIX. Si desea iniciar sesión en, haga clic en el enlace de más abajo.";
         lb_login.Text = "Volver a Inicio de sesión";         

         lbl_Mobile_Logout.Text = "Han registrado fuera de la sesión de padres Online ZENRETIX. Si desea iniciar sesión en, haga clic en el enlace de más abajo.";
         lb_Mobile_login.Text = "Volver a Inicio de sesión";         
      }
    }

}
