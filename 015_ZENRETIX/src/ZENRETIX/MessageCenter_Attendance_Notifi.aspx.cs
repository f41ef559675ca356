/*
 * Manages the attendance notification settings stored in a table named by year and building,
 * allowing up to MaxAllowedAttendanceNotifications rows. LoadNotificationSettings reads the rows,
 * optionally puts a blank placeholder row first, binds the list view and sets the Add New button.
 * To add a notification, the click handler inserts the placeholder and opens it for editing. The
 * Update and Delete commands then go through UpdateSelectedAttendanceNotification. That method
 * validates the time and checks the external app URL before it updates, inserts or deletes a row.
 * After each successful write it reloads the list.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using FormsAuth = System.Web.Security.FormsAuthentication;
using Telerik.Web.UI;

using PrireTia;
using GalmeNia;


namespace ZENRETIX
{
    public partial class MessageCenter_Attendance_Notifi : System.Web.UI.Page
    {

        #region Class Properties
        /// <summary>
        /// Upper limit on stored notifications. Adding is refused, and the Add New button is
        /// disabled, once the row count equals this value.
        /// </summary>
        protected int MaxAllowedAttendanceNotifications = 2;
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!Page.IsPostBack)
            {
                // The list appears only when not logged into a district and the phone/SMS feature
                // is enabled. Otherwise a message panel is shown instead.
                if (!Lic_Specs.LoggedIntoDistrict())
                {
                    if (Convert.ToBoolean(PhoneSMS.LoadSettings().IsEnabled))
                    {
                        pnl_indistrict.Visible = false;
                        bool is_add_new = false;
                        LoadNotificationSettings(is_add_new);
                    }
                    else
                    {
                        lbl_indistrict.Text = "Please contact zenretix to add this feature.";
                        pnl_indistrict.Visible = true;
                        btn_add_new.Enabled = false;
                        update_main_panel.Update();
                    }
                }
                else
                {
                    pnl_indistrict.Visible = true;
                    pnl_alert.Visible = false;
                    btn_add_new.Visible = false;
                    update_main_panel.Update();
                }
            }

        }

        /// <summary>
        /// When is_add_new is true and the count is below the limit, a placeholder row with
        /// AttendanceMessageID -1 is inserted at index 0. That row becomes an INSERT when saved,
        /// because only IDs above zero are updated. At the limit, an alert is registered and the
        /// method returns without rebinding.
        /// </summary>
        protected void LoadNotificationSettings(bool is_add_new)
        {
            lbl_click_add_new.Visible = false;

            string MessageCenterAttendanceNotifi = SqlTableDefinitions.GetYearAndBuildingNumTablename("messagecenter_attend_notification");
            DataTable dtl_notificationSettings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AttendanceMessageID, IsEnabled, ReportEmail, excused_unexcused, DATE_FORMAT(SendTime, '%l:%i %p') AS SendTime, AttendanceCode, Message FROM " + MessageCenterAttendanceNotifi + ";");
            
            // If the user wants another notificaton and their is not max allowed, append new datarow.
            if (dtl_notificationSettings.Rows.Count != MaxAllowedAttendanceNotifications && is_add_new)
            {
                if (is_add_new)
                {
                    var row = dtl_notificationSettings.NewRow();
                    row["AttendanceMessageID"] = -1;
                    row["IsEnabled"] = false;
                    row["ReportEmail"] = "";
                    row["excused_unexcused"] = "EU";
                    row["SendTime"] = "";
                    row["AttendanceCode"] = "0";
                    row["Message"] = "";
                    dtl_notificationSettings.Rows.InsertAt(row, 0);
                }
            }
            else if(dtl_notificationSettings.Rows.Count == MaxAllowedAttendanceNotifications && is_add_new)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "maxNotificationsReached", "<script language='javascript'>alert('You are only allowed to create " + MaxAllowedAttendanceNotifications + " Attendance Notifications.'); </script>", false);
                return;
            }

            rlv_attendance_notifications.DataSource = dtl_notificationSettings;
            rlv_attendance_notifications.DataBind();
            // Clearing EditIndexes here means a plain reload leaves no item in edit mode. Callers
            // that need editing set it again after this returns.
            rlv_attendance_notifications.EditIndexes.Clear();
            rlv_attendance_notifications.Rebind();

            // The count includes the placeholder, so one saved row plus a new one reaches the
            // limit of 2 and disables Add New. With zero rows the button state is not changed;
            // only the hint label is shown.
            if (dtl_notificationSettings.Rows.Count == MaxAllowedAttendanceNotifications)
                btn_add_new.Enabled = false;
            //If they have added some notifications, then make sure for the next scenario the btn is enable.
            else if (dtl_notificationSettings.Rows.Count != 0)
                btn_add_new.Enabled = true;
            else
                lbl_click_add_new.Visible = true;

            update_main_panel.Update();
        }


        /// <summary>
        /// Deletes skip the check and return true. Otherwise a selected time is required, and a
        /// missing one registers an alert and returns false.
        /// </summary>
        protected bool ValidateTime(bool is_delete, RadTimePicker rad_SchedTime)
        {
            bool isValid = true;
            // Validation
            if (!is_delete)
            {
                if (rad_SchedTime.SelectedTime.HasValue)
                    isValid = true;
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Please select a valid time.'); </script>", false);
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Returns true when the phone settings already hold an AppUrl. Otherwise, when the request
        /// host contains the fixed domain fragment, it builds one, stores it on enabled settings
        /// rows and returns true. It reads HttpContext.Current, so it needs an active request.
        /// </summary>
        public static bool CheckAppUrl()
        {
            string PhoneSMSSettings1 = "phonesms_settings";
            PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings();
            if (phoneSMSSettings.AppUrl == null || phoneSMSSettings.AppUrl.Length <= 0)
            {
                HttpRequest request = HttpContext.Current.Request;
                string hostName = request.Url.Host;
                if (hostName.Contains("hosted-app.example"))
                {
                    string appUrl = request.Url.GetLeftPart(UriPartial.Authority).Substring(0, 8) + hostName;
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + PhoneSMSSettings1 + " SET AppUrl='" + appUrl + "' WHERE (IsEnabled=1);");
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the day number whose DayDate equals the_date in that year's DayNames table,
        /// scanning in DayNumber order, and returns the first match. Returns -1 when no day
        /// matches. The comparison uses full DateTime values, so a time part in the_date prevents a
        /// match.
        /// </summary>
        public static int FindTodaysDayNumber(string the_date, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            DateTime date_tracks = Convert.ToDateTime(the_date);
            string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            DataTable dtl_day_names = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate FROM " + tableName + " WHERE DayDate IS NOT NULL ORDER BY DayNumber ASC;", myConnection);
            int DayNumber = -1;
            foreach (DataRow dayNode in dtl_day_names.Rows)
            {
                if (dayNode["DayDate"].ToString() != "")
                {
                    DateTime day = Convert.ToDateTime(GalmeNia.Common_thread_safe.ReformatDateForMySQL(dayNode["DayDate"].ToString()));
                    if (day == date_tracks)
                        return Convert.ToInt16(dayNode["DayNumber"]);
                }
            }

            return DayNumber;
        }


        protected void rlv_attendance_notifications_ItemCommand(object sender, RadListViewCommandEventArgs e)
        {
            bool is_add_new = false;

            // Edit reloads, which clears edit indexes, then flags this item and rebinds so its
            // edit template renders.
            if (e.CommandName.ToString().Equals("Edit"))
            {
                LoadNotificationSettings(is_add_new);
                e.ListViewItem.Edit = true;
                rlv_attendance_notifications.Rebind();

            }

            // Delete and Update do not rebind here, because UpdateSelectedAttendanceNotification
            // reloads the list itself after a successful write.
            if (e.CommandName.ToString().Equals("Delete"))
            {
                RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;
                UpdateSelectedAttendanceNotification(true, row);

            }
            if (e.CommandName.ToString().Equals("Update"))
            {

                RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;

                UpdateSelectedAttendanceNotification(false, row);

            }
            if (e.CommandName.ToString().Equals("Cancel"))
            {

                LoadNotificationSettings(is_add_new);
                rlv_attendance_notifications.Rebind();

            }
        }

        // Only allow 2 Notifications
        protected void btn_add_new_Click(object sender, EventArgs e)
        {
            // The placeholder is inserted at index 0, so item 0 is the one put into edit mode.
            bool is_add_new = true;
            LoadNotificationSettings(is_add_new);
            rlv_attendance_notifications.EditIndexes.Add(0);
            rlv_attendance_notifications.Items[0].Edit = true;
            rlv_attendance_notifications.Rebind();
        }
        /// <summary>
        /// Saves the edited item, or deletes it when is_delete is true. Nothing runs when the item
        /// has no lbl_sequenceID or the time check fails. A save also requires CheckAppUrl to
        /// succeed, and a delete skips that check.
        /// </summary>
        protected void UpdateSelectedAttendanceNotification(bool is_delete, RadListViewDataItem attendance_notification_item)
        {

            string MessageCenterAttendanceNotifi = SqlTableDefinitions.GetYearAndBuildingNumTablename("messagecenter_attend_notification");
            CheckBox chk_enable = (CheckBox)attendance_notification_item.FindControl("chk_Enable");
            TextBox txt_message = (TextBox)attendance_notification_item.FindControl("txt_message");
            Label lbl_sequenceID = (Label)attendance_notification_item.FindControl("lbl_sequenceID");
            TextBox txt_email_report = (TextBox)attendance_notification_item.FindControl("txt_email_report");
            RadioButtonList rbl_Excused = (RadioButtonList)attendance_notification_item.FindControl("rbl_Excused");
            RadTimePicker rad_SchedTime = (RadTimePicker)attendance_notification_item.FindControl("rad_SchedTime");


            DropDownList ddl_attendance_codes = (DropDownList)attendance_notification_item.FindControl("ddl_attendance_codes");

            if (lbl_sequenceID != null && (ValidateTime(is_delete, rad_SchedTime) || is_delete) == true)
            {

                if (CheckAppUrl() || is_delete)
                {
                    string sqlStatement;

                    bool Is_Enabled;
                    // The ID comes from the label text. The placeholder carries -1, which sends
                    // the save down the INSERT branch.
                    int messageID = Convert.ToInt16(lbl_sequenceID.Text);

                    if (!is_delete)
                    {
                        Is_Enabled = chk_enable.Checked;
                        string Excused_Unexcused = MySql.Data.MySqlClient.MySqlHelper.EscapeString(rbl_Excused.SelectedValue);
                        string AttendanceCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_attendance_codes.SelectedValue);
                        // Message and report email go through StringCleaner, while the excused
                        // value and code are escaped with MySqlHelper.
                        string Message = Common_thread_safe.StringCleaner(txt_message.Text);
                        string ReportEmail = Common_thread_safe.StringCleaner(txt_email_report.Text);
                        //timepicker
                        TimeSpan? scheduleTime = rad_SchedTime.SelectedTime;
                        // Combined parts of date and concatenated with time for SMS. 
                        string concatenatedDateTime = DateTime.Now.ToShortDateString() + " " +
                            scheduleTime.Value.Hours.ToString() + ":" + scheduleTime.Value.Minutes.ToString() + ":" + scheduleTime.Value.Seconds.ToString();
                        // Only the chosen time matters. It is stored with today's date, and the
                        // list reads SendTime back as hour, minute and AM/PM only.
                        concatenatedDateTime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(concatenatedDateTime);


                        if (messageID > 0)
                        {
                            // Concatenating the bool writes True or False, which MySQL reads as
                            // boolean literals. Both UPDATE and INSERT stamp LastSentDate with
                            // NOW().
                            sqlStatement = "UPDATE " + MessageCenterAttendanceNotifi + " SET IsEnabled = " + Is_Enabled + ", ReportEmail = '" + ReportEmail + "', Excused_Unexcused = '" + Excused_Unexcused + "', SendTime = '" + concatenatedDateTime + "', AttendanceCode = '" + AttendanceCode + "', Message = '" + Message + "', LastSentDate = NOW() WHERE AttendanceMessageID = " + messageID + ";";

                        }
                        else
                        {
                            // No AttendanceMessageID is supplied, so the table has to assign it.
                            sqlStatement = "INSERT INTO " + MessageCenterAttendanceNotifi + "(IsEnabled, ReportEmail, excused_unexcused, SendTime, AttendanceCode, Message, LastSentDate) VALUES ( " + chk_enable.Checked + ", '" + ReportEmail + "', '" + Excused_Unexcused + "', '" + concatenatedDateTime + "', '" + AttendanceCode + "', '" + Message + "', NOW());";


                        }
                    }
                    else
                    {
                        sqlStatement = "DELETE FROM " + MessageCenterAttendanceNotifi + " WHERE AttendanceMessageID = " + messageID + ";";
                    }
                    TelmeLio.DataAccess.RunNonQueryTransaction(sqlStatement);
                    bool is_add_new = false;
                    LoadNotificationSettings(is_add_new);
                }
                else
                {
                    // Shown when no app URL is stored and none could be built from the request
                    // host. Nothing is written.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Please Enter a External App Url in File Administrator Option Phone Settings.'); </script>", false);
                }
            }
        }
        protected DataTable LoadAttendanceReasons()
        {
            string sysInfoReasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
            var sql_select_statement = "SELECT LineNumber , CONCAT(CAST(LineNumber AS CHAR), ' ', Reasons) AS Reasons FROM " + sysInfoReasons + " WHERE (Reasons IS NOT NULL AND Reasons <> '') OR LineNumber = 0 ORDER BY LineNumber;";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_select_statement);
        }

        protected void rlv_attendance_notifications_ItemDataBound(object sender, RadListViewItemEventArgs e)
        {

            // Items without ddl_attendance_codes are skipped, so this setup applies only to items
            // rendered with the editing controls.
            Control itm = (RadListViewDataItem)e.Item;

            bool is_edit = false;

            Button btn_update;
            Button btn_delete;

            Button btnUpdate = (Button)itm.FindControl("btnUpdate");
            TextBox txt_message = (TextBox)itm.FindControl("txt_message");

            Label lbl_TxtCharLeft = (Label)itm.FindControl("lbl_TxtCharLeft");
            HiddenField hdn_excused = (HiddenField)itm.FindControl("hdn_excused");
            TextBox txt_email_report = (TextBox)itm.FindControl("txt_email_report");
            RadTimePicker rad_SchedTime = (RadTimePicker)itm.FindControl("rad_SchedTime");
            RadioButtonList rbl_excused = (RadioButtonList)itm.FindControl("rbl_excused");

            HiddenField hdn_attendance_code = (HiddenField)itm.FindControl("hdn_attendance_code");


            DropDownList ddl_attendance_codes = (DropDownList)itm.FindControl("ddl_attendance_codes");


            if (ddl_attendance_codes != null)
            {
                ddl_attendance_codes.DataValueField = "LineNumber";
                ddl_attendance_codes.DataTextField = "Reasons";
                // The reasons query runs once for every item that has the drop-down.
                ddl_attendance_codes.DataSource = LoadAttendanceReasons();
                ddl_attendance_codes.DataBind();

                string hdn_selected_code = hdn_attendance_code.Value;

                // The stored code and excused value come from hidden fields bound to the row.
                // Selecting them restores the saved choices in the editor.
                ddl_attendance_codes.SelectedValue = hdn_selected_code;


                string res = hdn_excused.Value;

                rbl_excused.SelectedValue = res;


                string date_format = rad_SchedTime.DateInput.DisplayText;

                // The picker's display text is parsed back into SelectedTime. This happens only
                // when that text is non-empty, as it is for the placeholder's blank SendTime.
                if (!String.IsNullOrEmpty(date_format))
                {
                    rad_SchedTime.SelectedTime = Convert.ToDateTime(date_format).TimeOfDay;
                }

                //for edit items
                txt_message.Attributes.Add("onKeyUp", "TextToVoiceLength('" + txt_message.ClientID + "', '" + lbl_TxtCharLeft.ClientID + "');");

                //for edit button
                if (btnUpdate != null)
                {
                    // An Update button marks this item as being edited, and the client-side
                    // Validate check runs before the postback.
                    btnUpdate.OnClientClick = "return Validate('" + txt_email_report.ClientID + "', '" + txt_message.ClientID + "');";
                    is_edit = true;

                }

                //for not editing

                for (int t = 0; t < rlv_attendance_notifications.Items.Count; t++)
                {
                    Control itm1 = (Control)rlv_attendance_notifications.Items[t];


                    btn_update = (Button)itm1.FindControl("btnEdit");
                    btn_delete = (Button)itm1.FindControl("btnDelete");
                    if (btn_update != null)
                    {
                        btn_update.Enabled = !is_edit;
                        btn_delete.Enabled = !is_edit;
                    }
                }
            }
        }

    }
}
