/*
 * Serves as a master page with a language picker for the registration pages. On a first,
 * non-postback load it fills the dropdown with English and Spanish and preselects the default. It
 * then sets the labels and button text from Session["DefaultLanguage"]. Clicking the button stores
 * the chosen code in a cookie and redirects to the same URL, which triggers a fresh first load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BririVio;

namespace Parent {
    public partial class Register_User : System.Web.UI.MasterPage {
        protected void Page_Load(object sender, EventArgs e) {
            // The redirect after a language change arrives as a non-postback request, so this
            // setup runs again then.
            if(!this.Page.IsPostBack) {
                LoadForLanguages();
                SetDefaultLanguage();
            }
        }
        #region LANGUAGE SUPPORT
        private void LoadForLanguages() {
            ddm_page_lang.AddItem("English", "en");
            ddm_page_lang.AddItem("Español", "es");
            ddm_page_lang.SelectedValue = LantaVo.Language.GetDefaultLanguageValue();
            // Any code other than "es", for example "fr", falls to the default branch and shows
            // "ENG".
            switch(Session["DefaultLanguage"].ToString()) {
                case "es":
                    lbl_lang.Text = "ES";
                    break;
                case "en":
                default:
                    lbl_lang.Text = "ENG";
                    break;
            }
        }
        protected void btn_select_language_Click(object sender, EventArgs e) {
            // Passing true to Redirect ends the current response at once.
            LantaVo.Language.SetLanguageCookie(ddm_page_lang.SelectedValue);
            // reload page to apply changes
            Page.Response.Redirect(Request.Url.ToString(), true);
        }
        protected void SetDefaultLanguage() {
            // Uses the same codes as the switch in LoadForLanguages, so a new language needs a
            // case in both places plus an AddItem call.
            switch(Session["DefaultLanguage"].ToString()) {
                case "es":          // APPLY SPANISH
                    lbl_lang_Title.Text = "Elige su idioma";
                    ddm_page_lang.Placeholder_Text = "Idioma";
                    btn_select_language.Text = "Actualizar";
                    break;
                case "en":
                default:
                    lbl_lang_Title.Text = "Select your language";
                    ddm_page_lang.Placeholder_Text = "Language";
                    btn_select_language.Text = "Update";
                    break;
            }
        }
        #endregion
    }
}
