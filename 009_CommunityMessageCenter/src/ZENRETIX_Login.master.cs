using Material_UI_Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web; //for httpcontext and httpcookies
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls; //for imagebutton control
using Telerik.Web.UI; //for radwindow control

public partial class ZENRETIX_Login : System.Web.UI.MasterPage
{
    /// <summary>
    /// Settings, notifications and labels load on first request only. In standalone mode the labels
    /// say "organization" instead of "school".
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            LoadSchoolSettings();
            LoadNotifications();
            PhoneSMS_thread_safe.GeneralSettings myGenSettings = PhoneSMS.LoadSettings();
            if (Convert.ToBoolean(myGenSettings.IsStandaloneCM))
            {
                this.lbl_settings_Title.Text = "My organization";
                this.lbl_settings_message.Text = "View settings related to your organization's profile.";
                this.lbl_schoolName.Text = "Organization name";
                this.lbl_schoolAddress.Text = "Organization address";
            }
        }
    }

    protected void LoadSchoolSettings()
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string currSchoolYearID;
        short currSchoolYear;
        GalmeNia.Common_thread_safe.GetCurrentYearVars(out currSchoolYearID, out currSchoolYear, myConnection);
        // The organization details stay empty when no data exists for the current school year. The
        // build date is shown either way.
        if (SqlGenericFunctions.DoesSchoolYearDataExist(currSchoolYear))
        {
            short bldgCount;
            // This preallocated array is replaced by the return value on the next line.
            Lic_Specs_thread_safe.SchoolSpecsData[] SpecsArray = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            SpecsArray = Lic_Specs.GetNuggetSpecs(currSchoolYearID, out bldgCount);

            if (SpecsArray.Length > 0)
            {
                lbl_ClientNumData.Text = "#" + SpecsArray[0].lic_ClientNum.ToString();
                lbl_schoolNameData.Text = SpecsArray[0].lic_Name;
                lbl_schoolAddressData.Text = SpecsArray[0].lic_Address;
                lbl_schoolAddressCSZ.Text = SpecsArray[0].lic_City + ", " + SpecsArray[0].lic_State + " " + SpecsArray[0].lic_Zip;
                this.addressLink.HRef = SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lbl_schoolAddressData.Text + ", " + lbl_schoolAddressCSZ.Text);
            }
        }
        this.lbl_BuildDateData.Text = this.Application["BuildDate"].ToString();

    }

    protected void LoadNotifications()
    {
        // The notifications are filtered by this application id, plus the state and client number
        // of building 0.
        int appID = 7; // the application ID for Community Message Center
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string districtId = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum.ToString();
        DataTable dt = EvroVex.Material_UI_Helpers.LoadAppNotifications(appID.ToString(), state, districtId);
        rlv_notifications.DataSource = dt;
        rlv_notifications.DataBind();
            int cnt = dt.Rows.Count;
            //now we read in the cookie and compare it to the notififications start date.  Only show items that started after the cookie was set
            int NewMessageCount = 0;
            // Without a cookie this date is not used, because every row counts as new.
            DateTime CookieDateStart = DateTime.Now.AddYears(-1); /// look back a year - this will make any item less than a year old to show as "NEW"
            HttpCookie cookie = Request.Cookies["NotificationCookie"];
            if (cookie != null)
            {
                // With the cookie present, only rows whose DateStart is later than the cookie date
                // count toward the bell badge.
                CookieDateStart = DateTime.Parse(cookie.Value);
                //now compare cookie date to items in the notification date start row dt.Rows[0]["DateStart"].ToString()
                foreach (DataRow dr in dt.Rows)
                {
                    DateTime itemDate = DateTime.Parse(dr["DateStart"].ToString());
                    if (itemDate > CookieDateStart)
                    {
                        NewMessageCount += 1;
                    }
                }
                //now set the item count to all new items since the cookie date
                img_notificationBell.ItemCount = NewMessageCount;
            }
            else
            {
                img_notificationBell.ItemCount = cnt; /// all items are new, so display full count bagdge over bell
            }

            // The panel and the tooltip height depend on the total row count, not the new count.
            // For example, 460 px with rows and 136 px without.
            if (cnt > 0)
            {
                lbl_Notification_Message.Text = "Important notifications needing your attention will display in the list below for your review.";
                pnl_notifications.Visible = true;
                notification_message_wrapper.Style.Add("padding-bottom", "24px !important");
                rtt_alert.Height = Unit.Pixel(460);
            }
            else
            {
                lbl_Notification_Message.Text = "No new notifications at this time. You are all caught up.";
                pnl_notifications.Visible = false;
                notification_message_wrapper.Style.Add("padding-bottom", "0px !important");
                rtt_alert.Height = Unit.Pixel(136);
            }

    }

    /// <summary>
    /// Runs once per bound row. It sets the type icon, shows the action button only when it has
    /// text, and hides the separator above the first row.
    /// </summary>
    protected void rlv_notifications_ItemDataBound(object sender, RadListViewItemEventArgs e)
    {
        RadListViewDataItem dataItem = e.Item as RadListViewDataItem;
        if (dataItem != null)
        {
            //first we locate the pertinent controls
            Button btn = dataItem.FindControl("btn_MessageButton") as Button;
            Panel btnPnl = dataItem.FindControl("pnl_MessageButtonPanel") as Panel;
            HiddenField URL = dataItem.FindControl("hdn_ButtonLink") as HiddenField;
            HiddenField ntt = dataItem.FindControl("hdn_notification_Type") as HiddenField;
            Image notificationType = dataItem.FindControl("img_notification_type") as Image;
            short notificationT = Convert.ToInt16(ntt.Value);
            // Types other than 1 and 2 keep the image's default URL.
            switch (notificationT)
            {
                case 1: // this is a maintenance notification
                    notificationType.ImageUrl = "./ZENRETIX_Styles/material_ui/brand_awareness_24px.svg";
                    break;
                case 2: // this is an infrasutcture-related notification
                    notificationType.ImageUrl = "./ZENRETIX_Styles/material_ui/construction_24px.svg";
                    break;
            }
            // we need to determine if the button needs to be flagged visible or not
            // if this button has no text, then we set visibility false
            if (btn.Text.Length > 0)
            {
                btnPnl.Visible = true;
                // The link is JavaScript-string-encoded so quotes in it cannot end the open()
                // argument.
                btn.Attributes.Add("onclick", "parent.open('" + HttpUtility.JavaScriptStringEncode(URL.Value) + "'); return false;");
            }
            else
            {
                btnPnl.Visible = false;
            }
            // hide the HR element at the top of the first dataItem (first notification row)
            if (dataItem.DisplayIndex == 0)
            {
                HtmlGenericControl hr_tag = (HtmlGenericControl)dataItem.FindControl("hr_separator");
                if (hr_tag != null)
                {
                    hr_tag.Visible = false;
                }
            }
        }
    }

    public class MessageCollection
    {
        public List<MainMessage> Messages { get; set; }
    }
    public class MainMessage
    {
        public string MessageTitle { get; set; }
        public string MessageBody { get; set; }
        public string ButtonText { get; set; }
        public string ButtonLink { get; set; }
        public string DateStart { get; set; }
    }
}
