/*
 * Master page shared by standard-user pages. On the first request it fills the notification bell
 * and notification list, and fills the settings dialog with the current school's license data.
 * When the standalone setting is on, it relabels the school fields as organization fields.
 * Notifications come from a data table bound to a list view, whose per-item handler sets icons and
 * link buttons. The unseen count is worked out against a date kept in a cookie. Two click handlers
 * sign the user out.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using EvroVex;
using TelmeLio;
using GalmeNia;
using Telerik.Web.UI;

namespace Community_Message_Center
{
  public partial class Standard_User : System.Web.UI.MasterPage
  {
    protected void Page_Load(object sender, EventArgs e)
    {
      // Runs only on the first request and not on postbacks, so the notification and settings
      // loads happen once per page visit.
      if (!Page.IsPostBack)
      {
        LoadNotifications();

        LoadSchoolSettings();

        // IsStandaloneCM goes through Convert.ToBoolean, and when it is true the school wording in
        // the settings dialog is swapped for organization wording.
        if (Convert.ToBoolean(PhoneSMS.LoadSettings().IsStandaloneCM))
        {
          lbl_settings_Title.Text = "My organization";
          lbl_settings_message.Text = "View settings related to your organization's profile.";
          lbl_schoolName.Text = "Organization name";
          lbl_schoolAddress.Text = "Organization address";
        }
      }
    }//~Page_Load

    #region "Content Page Methods"
    protected void LoadSchoolSettings()
    {
      MySqlConnection oMySQLconn = new MySqlConnection(DataAccess.ConnectionString());
      string nowSchoolYear = "";
      Int16 nowSchoolYearNum = 0;

      // Gets the current school year both as a string and as a number; the number decides below
      // whether year data exists, and the string selects the license specs.
      Common_thread_safe.GetCurrentYearVars(out nowSchoolYear, out nowSchoolYearNum, oMySQLconn);

      if (SqlGenericFunctions.DoesSchoolYearDataExist(nowSchoolYearNum) == true)
      {
        Int16 num2Build;
        Lic_Specs_thread_safe.SchoolSpecsData[] oSchoolData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        oSchoolData = Lic_Specs.GetNuggetSpecs(nowSchoolYear, out num2Build);
        // Only the first building's entry is shown, and the second address line is built as City,
        // State Zip, for example "Town, ST 12345".
        if (oSchoolData.Length > 0)
        {
          lbl_ClientNumData.Text = "#" + oSchoolData[0].lic_ClientNum.ToString();
          lbl_schoolNameData.Text = oSchoolData[0].lic_Name;

          lbl_schoolAddressData.Text = oSchoolData[0].lic_Address;
          lbl_schoolAddressCSZ.Text = oSchoolData[0].lic_City + ", " + oSchoolData[0].lic_State + " " + oSchoolData[0].lic_Zip;
          addressLink.HRef = SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lbl_schoolAddressData.Text + ", " + lbl_schoolAddressCSZ.Text);
        }
      }

      // Set on every first load, whether or not year data exists; Application["BuildDate"] must be
      // present, since ToString on a missing entry throws NullReferenceException.
      lbl_BuildDateData.Text = Application["BuildDate"].ToString();
    }

    /// <summary>
    /// Signs out in three steps: it removes the forms authentication ticket, ends the session, and
    /// then sends the browser to the configured login page.
    /// </summary>
    protected void btn_logout_Click(object sender, EventArgs e)
    {
      FormsAuthentication.SignOut();
      Session.Abandon();
      FormsAuthentication.RedirectToLoginPage();
    }

    protected void LoadNotifications()
    {
      // The app ID enum value is passed as a string, together with the first building's state and
      // client number, to select this client's notifications.
      String strAppID = ((int)Helpers.APP_ID.Community_Message_Center).ToString();

      String strState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

      Lic_Specs_thread_safe.SchoolSpecsData schoolSpecs = Lic_Specs.GetABuildingSpecsByIndex(0);

      String strClientNum = schoolSpecs.lic_ClientNum.ToString();

      DataTable oData = Material_UI_Helpers.LoadAppNotifications(strAppID, strState, strClientNum);

      rlv_notifications.DataSource = oData;
      rlv_notifications.DataBind();

      int totalRows = oData.Rows.Count;
      int unseenRows = 0;

      DateTime notificationDate = DateTime.Now.AddYears(-1);
      // The cookie holds the date the user last saw notifications, and without it every row counts
      // as unseen. For example, with 3 rows and a cookie date later than 2 of their DateStart
      // values, the bell shows 1. An unparsable cookie value or DateStart makes DateTime.Parse
      // throw.
      HttpCookie cookie = Request.Cookies["NotificationCookie"];
      if (cookie != null)
      {
        notificationDate = DateTime.Parse(cookie.Value);
        foreach (DataRow row in oData.Rows)
        {
          if (DateTime.Parse(row["DateStart"].ToString()) > notificationDate)
            unseenRows++;
        }
        img_notificationBell.ItemCount = unseenRows;
      }
      else
      {
        img_notificationBell.ItemCount = totalRows;
      }

      // The message text, padding, panel visibility and tooltip height (460 px with items, 136 px
      // without) follow the total row count, not the unseen count.
      if (totalRows > 0)
      {
        lbl_Notification_Message.Text = "Important notifications needing your attention will display in the list below for your review.";
        notification_message_wrapper.Style.Add("padding-bottom", "24px !important");

        pnl_notifications.Visible = true;
        rtt_alert.Height = Unit.Pixel(460);
      }
      else
      {
        lbl_Notification_Message.Text = "No new notifications at this time. You are all caught up.";
        notification_message_wrapper.Style.Add("padding-bottom", "0px !important");
        pnl_notifications.Visible = false;
        rtt_alert.Height = Unit.Pixel(136);
      }
    }
    //~LoadNotifications

    protected void rlv_notifications_ItemDataBound(object sender, RadListViewItemEventArgs e)
    {
      // Only data items are handled; other item kinds cast to null and are skipped.
      RadListViewDataItem item = e.Item as RadListViewDataItem;
      if (item != null)
      {
        Button btn_MessageButton = item.FindControl("btn_MessageButton") as Button;
        Panel pnl_MessageButtonPanel = item.FindControl("pnl_MessageButtonPanel") as Panel;
        HiddenField hdn_ButtonLink = item.FindControl("hdn_ButtonLink") as HiddenField;

        Image img_notification_type = item.FindControl("img_notification_type") as Image;
        HiddenField notification_Type = item.FindControl("hdn_notification_Type") as HiddenField;
        Int16 notificationType = Convert.ToInt16(notification_Type.Value);
        // Types 1 and 2 each pick their own icon, and any other value leaves the image URL as the
        // markup set it.
        if (notificationType == 1)
          img_notification_type.ImageUrl = "./ZENRETIX_Styles/material_ui/brand_awareness_24px.svg";
        else if (notificationType == 2)
          img_notification_type.ImageUrl = "./ZENRETIX_Styles/material_ui/construction_24px.svg";

        // The button panel shows only when the button has text. Its click opens the hidden link in
        // the parent window and returns false, so no postback happens.
        if (btn_MessageButton.Text.Length > 0)
        {
          pnl_MessageButtonPanel.Visible = true;
          btn_MessageButton.Attributes.Add("onclick", "parent.open('" + hdn_ButtonLink.Value + "'); return false;");
        }
        else
        {
          pnl_MessageButtonPanel.Visible = false;
        }

        //hide the first <hr> in the list.
        if (item.DisplayIndex == 0)
        {
          HtmlGenericControl hr_separator = (HtmlGenericControl)item.FindControl("hr_separator");

          if (hr_separator != null)
            hr_separator.Visible = false;
        }

      }
    }
    #endregion

    /// <summary>
    /// /////////////////////////////Alert Dialog Logic Section Starts //////////////////////////////////
    /// only access these methods through our ZENRETIX Scripts. 
    /// </summary>
    #region "Dialog Methods"
    protected void img_logout_Click(object sender, ImageClickEventArgs e)
    {
      // Same sign-out sequence as btn_logout_Click, for the image button.
      FormsAuthentication.SignOut();
      Session.Abandon();
      FormsAuthentication.RedirectToLoginPage();
    }
    #endregion
  }
}
