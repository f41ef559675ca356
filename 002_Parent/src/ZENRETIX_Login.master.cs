/*
 * Master page that fills the header panels on first load: district name, address and map link,
 * mobile PIN, build date, a notification bell with its list, and a language picker. Page_Load runs
 * LoadForLanguages, LoadSchoolSettings and LoadNotifications, then settles
 * Session["DefaultLanguage"] from the language cookie, and only then calls SetDefaultLanguage.
 * SetDefaultLanguage rewrites the panel texts in English or Spanish and reads the notification
 * panel visibility that LoadNotifications set. Picking a language writes a cookie and reloads the
 * same URL so that the next first load applies it.
 */
using System.Data;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Newtonsoft.Json.Linq;
using EvroVex;
using System.Web.Services;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

public partial class ZENRETIX_Login : System.Web.UI.MasterPage
{
    /// <summary>
    /// Container for a list of MainMessage entries, each of which pairs a title and body with a
    /// button caption and target.
    /// </summary>
    public class MessageCollection
    {
        public List<MainMessage> Messages { get; set; }
    }

    public class MainMessage
    {
        public String MessageTitle { get; set; }
        public String MessageBody { get; set; }
        public String ButtonText { get; set; }
        public String ButtonLink { get; set; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadForLanguages();
            LoadSchoolSettings();
            // LoadNotifications must run before SetDefaultLanguage, which picks its notification
            // sentence from the pnl_notifications.Visible value set here.
            LoadNotifications();

            lbl_BuildDateData.Text = Application["BuildDate"].ToString();

            // Starts from English. The branches below keep English when languages aren't offered,
            // take the saved cookie value otherwise, or create a one-year cookie holding en on a
            // first visit.
            Session["DefaultLanguage"] = "en";

            if (LantaVo.Language.IsOfferLanguageClient() == false)
            {
                pnl_lang.Visible = false;
                Session["DefaultLanguage"] = "en";
            }
            else
            {  
                if (Request.Cookies["Default_Parent_Language_Cookie"] != null)
                    Session["DefaultLanguage"] = Request.Cookies["Default_Parent_Language_Cookie"].Value;
                else
                {
                    HttpCookie myCookie = new HttpCookie("Default_Parent_Language_Cookie");
                    myCookie.Value = "en";
                    myCookie.Expires = DateTime.Now.AddYears(1);
                    Response.SetCookie(myCookie);
                    Session["DefaultLanguage"] = "en";
                }
            }
            //Setting these client-side texts here to maintain the state of communication.
            SetDefaultLanguage();
        }
    }

    /// <summary>
    /// Resolves the current school year over its own connection, then shows the client number of
    /// the building at index 0 padded to four digits. For example, 42 becomes 0042, and longer
    /// numbers are left unchanged.
    /// </summary>
    public void LoadMobilePin()
    {
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Grabbing the correct file based on year.  Also, returns current year.
        string sYear = "";
        short year = 0;
        GalmeNia.Common_thread_safe.GetCurrentYearVars(out sYear, out year, conn);

        lbl_MobilePIN_Data.Text = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, sYear, conn).lic_ClientNum.ToString().PadLeft(4, '0').ToString();
    }

    /// <summary>
    /// Fills the language dropdown with English and Spanish and preselects the value
    /// LantaVo.Language reports. It also sets the navbar tag: ES for es, and ENG for en or any
    /// other value.
    /// </summary>
    private void LoadForLanguages()
    {
        // Client-side Translation through Master page ddl
        ddm_page_lang.AddItem("English", "en");
        ddm_page_lang.AddItem("Español", "es");
        ddm_page_lang.SelectedValue = LantaVo.Language.GetDefaultLanguageValue();

        switch (Session["DefaultLanguage"].ToString())
        {
            case "es":
                //Page navbar language link                
                lbl_lang.Text = "ES";
                break;
            case "en":
            default:
                //Page navbar language link              
                lbl_lang.Text = "ENG";
                break;
        }
    }

    /// <summary>
    /// Saves the chosen language in a cookie, then redirects to the same URL with endResponse true.
    /// The current request stops there, and the new request's first load picks up the cookie.
    /// </summary>
    protected void btn_select_language_Click(object sender, EventArgs e)
    {
        LantaVo.Language.SetLanguageCookie(this.ddm_page_lang.SelectedValue);
        this.Page.Response.Redirect(this.Page.Request.Url.ToString(), true);
    }

    /// <summary>
    /// Overwrites the header texts for the session language, and anything but es gets English. The
    /// notification sentence is chosen from pnl_notifications.Visible, so it replaces the one
    /// LoadNotifications wrote.
    /// </summary>
    protected void SetDefaultLanguage()
    {
        switch (Session["DefaultLanguage"].ToString())
        {
            case "es":
                //Setting client-side texts.                
                rtt_alert.Title = "Notificaciones";

                if (pnl_notifications.Visible)
                {
                    lbl_Notification_Message.Text = "Las notificationes importantes que necisitan su attencion se van a mostrar en la lista abajo para su revisión.";
                }
                else
                {
                    lbl_Notification_Message.Text = "No hay nuevas notificaciones en este momento. Ya estás al día.";
                }
                lbl_settings_Title.Text = "Configuración";
                lbl_settings_message.Text = "Ver las configuraciones relacionadas con el perfil de la comunidad de su distrito.";
                lbl_MobilePIN.Text = "PIN MÓVIL"; 
                lbl_schoolName.Text = "ESCUELA";
                lbl_schoolAddress.Text = "DIRECCIÓN DE ESCUELA";
                lbl_lang_Title.Text = "Elige su idioma";
                ddm_page_lang.Placeholder_Text = "Idioma";
                btn_select_language.Text = "Actualizar";
                lbl_buildDate.Text = "LA FECHA DE CONSTRUCCIÓN";
                break;
            case "en":
            default:
                //Setting client-side texts.    
                rtt_alert.Title = "Notifications";

                if (pnl_notifications.Visible)
                {
                    lbl_Notification_Message.Text = "Important notifications needing your attention will display in the list below for your review.";
                }
                else
                {
                    lbl_Notification_Message.Text = "No new notifications at this time. You are all caught up.";
                }
                lbl_settings_Title.Text = "My district";
                lbl_settings_message.Text = "View settings related to your district community's profile.";
                lbl_MobilePIN.Text = "Mobile PIN";
                lbl_schoolName.Text = "District name";
                lbl_schoolAddress.Text = "District address";
                lbl_lang_Title.Text = "Select your language";
                ddm_page_lang.Placeholder_Text = "Language";
                btn_select_language.Text = "Update";
                lbl_buildDate.Text = "Release date";
                break;
        }
    }
    /// <summary>
    /// Fills the district name, address and map link from the first building returned for the
    /// current school year. Nothing is set when SqlGenericFunctions reports no data for that year
    /// or no buildings come back.
    /// </summary>
    protected void LoadSchoolSettings()
    {
        MySql.Data.MySqlClient.MySqlConnection conn_report = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        LoadMobilePin();

        //Grabbing the correct file based on year.  Also, returns current year.
        string sYear = "";
        short year = 0;
        GalmeNia.Common_thread_safe.GetCurrentYearVars(out sYear, out year, conn_report);


        if (SqlGenericFunctions.DoesSchoolYearDataExist(year))
        {
            //there is valid data for this year.
            short numBuild;

            Lic_Specs_thread_safe.SchoolSpecsData[] buildrray = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            buildrray = Lic_Specs.GetNuggetSpecs(sYear, out numBuild);

            if (buildrray.Length > 0)
            {
                lbl_schoolNameData.Text = buildrray[0].lic_Name;
                lbl_schoolAddressData.Text = buildrray[0].lic_Address;
                // Joins city, state and zip as the city, a comma and space, the state, a space,
                // then the zip.
                lbl_schoolAddressCSZ.Text = buildrray[0].lic_City + ", " + buildrray[0].lic_State + " " + buildrray[0].lic_Zip;
                addressLink.HRef = SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lbl_schoolAddressData.Text + ", " + lbl_schoolAddressCSZ.Text);
            }
        }
    }

    /// <summary>
    /// Loads notifications for a context code plus the first building's state and client number,
    /// and binds them to the list. It then sets the bell count and sizes the popup by whether any
    /// rows exist.
    /// </summary>
    protected void LoadNotifications()
    {
        // Context 3 is used unless the page's app-relative path contains
        // START_NEW_FAMILY_ENROLLMENT in any letter case, in which case 9 is sent.
        string context = "3";
        if (Page.AppRelativeVirtualPath.ToString().ToUpper().Contains("START_NEW_FAMILY_ENROLLMENT"))
        {
            context = "9";
        }

        string sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        string sClientNum = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum.ToString();

        var myDataTable = EvroVex.Material_UI_Helpers.LoadAppNotifications(context, sState, sClientNum);

        this.rlv_notifications.DataSource = myDataTable;
        this.rlv_notifications.DataBind();

        int rowCount = myDataTable.Rows.Count;
        int newNotificationCount = 0;

        DateTime cookieDate = DateTime.Now.AddYears(-1); ;

        HttpCookie notificationCookie = Request.Cookies["NotificationCookie"];

        // With a cookie, the bell counts only rows whose DateStart is strictly later than the
        // stored time, so three rows with one newer than the cookie show 1. Without the cookie,
        // every row counts.
        if (notificationCookie != null)
        {
            // cookie exists, retrieve
            cookieDate = DateTime.Parse(notificationCookie.Value);

            // How many new notifications since last visit?
            foreach (var row in myDataTable.Rows)
            {
                DateTime notificationDate = DateTime.Parse(((System.Data.DataRow)row)["DateStart"].ToString());
                if (notificationDate > cookieDate)
                {
                    newNotificationCount++;
                }
            }

            img_notificationBell.ItemCount = newNotificationCount;

        }
        else
        {
            // display all notifications until user closes bell notification window
            img_notificationBell.ItemCount = rowCount;
        }

        // Panel visibility and popup height follow the row count: 460 px tall with the list shown,
        // 136 px with it hidden.
        if (rowCount > 0)
        {
            lbl_Notification_Message.Text = "Important notifications needing your attention will display in the list below for your review.";
            pnl_notifications.Visible = true;

            // add extra px to adjust for box-sizing not supported by Telerik controls             
            notification_message_wrapper.Style.Add("padding-bottom", "24px !important");
            rtt_alert.Height = Unit.Pixel(460);
        }
        else
        {
            lbl_Notification_Message.Text = "No new notifications at this time. You are all caught up.";
            pnl_notifications.Visible = false;

            // add extra px to adjust for box-sizing not supported by Telerik controls
            notification_message_wrapper.Style.Add("padding-bottom", "0px !important");
            rtt_alert.Height = Unit.Pixel(136);
        }
    }
    /// <summary>
    /// For each notification item, picks the type icon, shows the action button only when it has
    /// text, and hides the separator on the first item.
    /// </summary>
    protected void rlv_notifications_ItemDataBound(object sender, Telerik.Web.UI.RadListViewItemEventArgs e)
    {
        Telerik.Web.UI.RadListViewDataItem dataItem = e.Item as Telerik.Web.UI.RadListViewDataItem;
        if (dataItem != null)
        {
            // optionally show or hide a button.
            var button = dataItem.FindControl("btn_MessageButton") as Button;
            var buttonPanel = dataItem.FindControl("pnl_MessageButtonPanel") as Panel;
            var buttonLink = dataItem.FindControl("hdn_ButtonLink") as HiddenField;
            var notificationType = dataItem.FindControl("img_notification_type") as Image;
            var hdn_notificationType = dataItem.FindControl("hdn_notification_Type") as HiddenField;
            // Types 1 and 2 get their own icon, and any other value keeps the image from the
            // markup.
            var num = Convert.ToInt16(hdn_notificationType.Value);

            if (num == 1)
            {
                notificationType.ImageUrl = "./ZENRETIX_Styles/material_ui/brand_awareness_24px.svg";
            }
            else if (num == 2)
            {
                notificationType.ImageUrl = "./ZENRETIX_Styles/material_ui/construction_24px.svg";
            }

            if (button.Text.Length > 0)
            {
                buttonPanel.Visible = true;        
                // The click opens the hidden link through the parent window and returns false,
                // which stops the button from posting back.
                button.Attributes.Add("onclick", "parent.open('" + buttonLink.Value + "'); return false;");                
            }
            else
            {
                buttonPanel.Visible = false;
            }

            // DisplayIndex 0 is the top item, so hiding its rule leaves lines only between items.
            if (dataItem.DisplayIndex == 0)
            {
                HtmlGenericControl hrLine = (HtmlGenericControl)(dataItem.FindControl("hr_separator"));
                if (hrLine != null)
                    hrLine.Visible = false;
            }
        }
    }
}
