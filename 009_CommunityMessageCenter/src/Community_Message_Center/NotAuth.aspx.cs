/*
 * Shows the not-authorised page: on first load it swaps in a licensing message when the settings
 * mark the site as standalone, then shows the stored building logo or a stock chip image.
 */
using System;
using System.Data;
using System.Web.UI;

namespace Community_Message_Center
{
    public partial class NotAuth : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                PhoneSMSSettings myCmPhoneNumSettings = PhoneSMS.LoadSettings();

                if (Convert.ToBoolean(myCmPhoneNumSettings.IsStandaloneCM))
                {
                    lbl_signInMessage.Text = "It looks like your organization does not currently license the Community Messenger portal.";
                }

                LoadLogo();
            }
        }
        protected void LoadLogo()
        {
            // The stock image and no-border classes are the defaults; they are replaced only when
            // the first row holds a non-null logo.
            string tableName = "Community_Message_Center_Admin_Settings";
            string queryString = "SELECT BuildingLogo AS Logo FROM " + tableName;
            string logoID = @"ZENRETIX_Styles\material_ui\chips\community_messenger_chip.svg";
            string logoClass = "login-image-noborder";
            string chipClass = "login-icon-noborder";

            try
            {
                DataTable dtBldgLogo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(queryString);

                if ((dtBldgLogo.Rows.Count > 0) && (!Convert.IsDBNull(dtBldgLogo.Rows[0]["Logo"])))
                {
                    // The logo bytes are Base64-encoded and passed to the helper, whose result
                    // becomes the image URL.
                    logoID = EvroVex.Material_UI_Helpers.Base64StringImageString(Convert.ToBase64String((byte[])dtBldgLogo.Rows[0]["Logo"]));
                    logoClass = "login-image";
                    chipClass = "login-icon";
                }
            }
            catch
            {
            }
            finally
            {
                // Applying the values in finally means a failed query still shows the default
                // image, since the catch swallows every exception.
                img_chip.ImageUrl = logoID;
                div_login_logo.Attributes["class"] = logoClass;
                img_chip.CssClass = chipClass;
            }
        }
    }
}
