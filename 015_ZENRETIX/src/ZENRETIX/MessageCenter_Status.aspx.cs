/*
 * Lists message groups (texts, calls and emails) for one chosen day, showing each group's status
 * and progress, and lets the user reschedule or delete queue entries that have not yet been
 * attempted. On first load the date picker is set to today and LoadMessageQueue builds a query
 * from the message-type dropdown, date and limit, runs it, adds a Status column through
 * GetMessageStatus and binds the result to rlv_message_Queue. Binding raises
 * rlv_message_Queue_ItemDataBound for each item, which calls the static count helpers; finished
 * rows are marked Done and unfinished rows get a startup script that receives the item's client
 * control IDs. ItemCommand handles Edit, Delete, Update and Cancel, then reloads and rebinds, and
 * PreRender prepares the pickers of the item in edit mode. Each static helper maps the message
 * type to a log table and passes the group ID through ToSafeID before putting it into SQL;
 * GetProgress, marked as a page web method, reuses these helpers to return a Progress object.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Web.Services.Protocols;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

using TelmeLio;
using GalmeNia;

namespace ZENRETIX
{
    public partial class MessageCenter_Status : System.Web.UI.Page
    {
        /// <summary>
        /// Result type of the GetProgress web method; its public fields carry the progress figures
        /// of one message group to the page method's caller.
        /// </summary>
        public class Progress
        {
            /// <summary>
            /// Whole-number percent of sent over queued recipients, using integer division in
            /// GetProgress.
            /// </summary>
            public int progress;
            /// <summary>
            /// One of "Waiting...", "In Progress..." or "Done", chosen from the progress value in
            /// GetProgress.
            /// </summary>
            public string progressmsg;
            /// <summary>
            /// "sent / total" text, capped so the sent figure shown never exceeds the total.
            /// </summary>
            public string messageProgress;
            /// <summary>
            /// Number of recipients in the queue with Attempts above zero, as counted by
            /// GetReAttemptedCount.
            /// </summary>
            public int reAttemptingCount;
            /// <summary>
            /// Count from GetFailedMessageCount; it stays 0 while progress is 0, and for email it
            /// is 0 in every case.
            /// </summary>
            public int failedAttemptCount;
            /// <summary>
            /// Readable span between the earliest and latest first attempt, or an empty string
            /// while progress is 0.
            /// </summary>
            public string firstAttemptTime;
            /// <summary>
            /// Recipients whose Attempts equals 1, as counted by GetMessageSentCount.
            /// </summary>
            public int firstAttemptCount;
        }

        /// <summary>
        /// Page load event
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event values</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //check if the page is loading for a first time?
            //if so initialize all values
            if (!Page.IsPostBack)
            {
                // Get the current users privileges
                CurrentUserSettings.GetCurrentUserPriv(16);

                // Runs before LoadMessageQueue so rad_date holds a value; otherwise
                // LoadMessageQueue would show its date alert and bind nothing.
                ResetRadDateTime();
                // Binds the list once on first request; postbacks rebind through the command and
                // filter handlers instead.
                LoadMessageQueue();
            }
        }

        /// <summary>
        /// Shows the popup button and opens the calendar on focus, then defaults the filter date to
        /// today.
        /// </summary>
        protected void ResetRadDateTime()
        {
            //Show calendar popup button
            rad_date.ShowPopupOnFocus = true;
            rad_date.ShowPopupOnFocus = true;
            rad_date.DatePopupButton.Visible = true;
            // DateTime.Today has a midnight time part; LoadMessageQueue uses only the date
            // portion, so the time plays no part in filtering.
            rad_date.SelectedDate = DateTime.Today;
        }


        /// <summary>
        /// Applying custom JavaScript functions from PreRender event
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">event values</param>
        protected void rlv_message_Queue_PreRender(object sender, EventArgs e)
        {
            // Runs after ItemCommand has set Edit and rebound, so the edit template's controls
            // exist by now; only the first item in edit mode is prepared.
            if (rlv_message_Queue.EditItems.Count > 0)
            {
                RadListViewEditableItem editableItem = rlv_message_Queue.EditItems[0] as RadListViewEditableItem;
                // Setting picker values here rather than in ItemCommand means they are applied to
                // the controls created by the rebind.
                rlv_message_Queue_RowEditing(editableItem);
            }
        }

        /// <summary>
        /// Show Date & Time Calendar popup buttons
        /// </summary>
        /// <param name="row">List View Editable Item</param>
        protected void rlv_message_Queue_RowEditing(RadListViewEditableItem row)
        {

            // Hidden field holding the item's current scheduled date and time as text; it seeds
            // both pickers below.
            HiddenField lbl_CurDateTime = (HiddenField)row.FindControl("lbl_CurDateTime");
            RadDatePicker rad_ScheduleDate = (RadDatePicker)row.FindControl("rad_ScheduleDate");
            RadTimePicker rad_SchedTime = (RadTimePicker)row.FindControl("rad_SchedTime");

            // The time picker's popup button is shown and opens on focus, matching the date
            // picker's behaviour.
            rad_SchedTime.TimePopupButton.Visible = true;
            rad_SchedTime.ShowPopupOnFocus = true;

            //Show calendar popup button
            rad_ScheduleDate.ShowPopupOnFocus = true;
            rad_ScheduleDate.DatePopupButton.Visible = true;

            // Parsed with the server's current culture; text that cannot be read as a date makes
            // Convert.ToDateTime throw a FormatException.
            DateTime curDateTime = System.Convert.ToDateTime(lbl_CurDateTime.Value);
            // Only hour, minute and second are copied, e.g. a scheduled 14:05:30 preselects
            // 14:05:30 in the time picker.
            rad_SchedTime.SelectedTime = new TimeSpan(curDateTime.Hour, curDateTime.Minute, curDateTime.Second);
            rad_SchedTime.TimeView.RenderDirection = RepeatDirection.Vertical;
            // MinDate is the current scheduled moment, so the calendar offers no day before the
            // existing schedule.
            rad_ScheduleDate.MinDate = curDateTime;
            rad_ScheduleDate.SelectedDate = curDateTime;
        }

        /// <summary>
        /// List view event based on the row selected
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">event values</param>
        protected void rlv_message_Queue_ItemCommand(object sender, RadListViewCommandEventArgs e)
        {
            // Command names are compared case-sensitively, and any other command name falls
            // through every branch without effect.
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // Reload first so the item flagged below belongs to fresh data; the Rebind then
                // renders it in edit mode for PreRender to initialise.
                LoadMessageQueue();
                RadListViewDataItem editableItem = (RadListViewDataItem)e.ListViewItem;
                editableItem.Edit = true;
                rlv_message_Queue.Rebind();
            }
            // The delete runs before the reload so the refreshed list and its counts no longer
            // include the removed queue rows.
            if (e.CommandName.ToString().Equals("Delete"))
            {
                RadListViewDataItem dataItem = (RadListViewDataItem)e.ListViewItem;
                rlv_message_Queue_RowDelete(dataItem);
                LoadMessageQueue();
                rlv_message_Queue.Rebind();
            }
            // If ValidateDateTime rejects the pickers, rlv_message_Queue_Updating writes nothing,
            // but the list is still reloaded and the alert script is sent.
            if (e.CommandName.ToString().Equals("Update"))
            {
                RadListViewDataItem dataItem = (RadListViewDataItem)e.ListViewItem;
                rlv_message_Queue_Updating(dataItem);
                LoadMessageQueue();
                rlv_message_Queue.Rebind();


            }
            // Cancel only reloads and rebinds, which drops the item out of edit mode without
            // touching the database.
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                LoadMessageQueue();
                rlv_message_Queue.Rebind();
            }
        }


        /// <summary>
        /// Builds and runs the day's summary query, adds a Status column, and binds the result to
        /// the list view; the command, dropdown and date handlers call it.
        /// </summary>
        protected void LoadMessageQueue()
        {
            // Log table names; which one is used depends on the message type chosen in
            // ddl_MessageType.
            string phone_sms_log = "phone_sms_log";
            string phone_call_log = "phone_call_log";
            string email_log = "messagecenter_email_log";
            // The dropdown value must be numeric text; a non-numeric value makes Convert.ToInt16
            // throw.
            int MessageType = Convert.ToInt16(ddl_MessageType.SelectedValue);


            // With no date there is nothing to filter on, so the user gets an alert and the list
            // is not rebound in this request.
            if (rad_date.SelectedDate == null)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid date.'); </script>", false);
                return;
            }

            // The switch picks the log table that is unioned with the queue and the MessageType
            // filter that goes into the WHERE clause.
            string Table_log = "";
            string groupByMessageType = "";
            switch (MessageType)
            {
                case (int)PhoneSMS.MessageType.SingleText:
                    Table_log = phone_sms_log;
                    groupByMessageType = "MessageType=" + PhoneSMS.MessageTypeText.ToString();
                    break;
                case (int)PhoneSMS.MessageType.CallLiveText:
                    {
                        Table_log = phone_call_log;
                        // The call option takes in three stored message types at once, so every
                        // call variant appears under one selection.
                        groupByMessageType = "MessageType IN ('2', '3', '4')";
                        break;
                    }
                case (int)PhoneSMS.MessageType.Email:
                    Table_log = email_log;
                    groupByMessageType = "MessageType=" + PhoneSMS.MessageTypeEmail.ToString();
                    break;
                default:
                    break;

            }

            string SQL = "";

            DataTable dt_message_queue = new DataTable();
            // Email groups are counted by address; the other types are counted by phone number.
            if (MessageType == (int)PhoneSMS.MessageType.Email)
            {
                // Unions pending rows from message_center_queue_v2 with processed rows from the
                // email log; UNION drops duplicate rows, and COUNT(DISTINCT Email_Address) per
                // MessageGroupID becomes TotalMessages. DATE_FORMAT renders the send time as
                // month/day/year without leading zeros and 12-hour time with AM/PM. The filter
                // compares only the date part with the picker date, and LIMIT comes from
                // ddl_limitMessage.
                SQL = "SELECT DISTINCT(MessageGroupID), " +
                    "COUNT(DISTINCT Email_Address) AS TotalMessages, " +
                    "a.MessageType, " +
                    "a.MessageText,  " +
                    "a.RecordUrl, " +
                    "a.ZENRETIXUser,  " +
                    "DATE_FORMAT(a.SendDateTime, '%c/%e/%Y %h:%i %p') AS SendDateTime " +
                    "FROM (" +
                        "SELECT mq.MessageGroupID,Email_Address, m.Message_body AS MessageText, mq.MessageType, '' AS RecordUrl, mq.ZENRETIXUser, mq.SendDateTime AS SendDateTime " +
                            "FROM message_center_queue_v2 mq LEFT JOIN MessageCenter_Email_Messages m ON mq.MessageGroupID = m.AutoSequenceID AND m.LanguageCode = 'en-US' " +
                        "UNION " +
                            "SELECT  mq.MessageGroupID,mq.EmailAddress, m.Message_body AS MessageText, " + PhoneSMS.MessageTypeEmail.ToString() + " AS MessageType, '' AS RecordUrl, mq.ZENRETIXUser, mq.UpdateDate AS SendDateTime " +
                            "FROM " + Table_log + " mq LEFT JOIN MessageCenter_Email_Messages m ON mq.MessageGroupID = m.AutoSequenceID AND m.LanguageCode = 'en-US' " +
                        ") a " +
                    "WHERE MessageGroupID>0 AND " + groupByMessageType +" AND DATE(cast(SendDateTime as Date)) ='" + Common_thread_safe.ReformatDateForMySQL(Convert.ToDateTime(rad_date.SelectedDate.Value.ToShortDateString())) +"' " +
                    "GROUP BY (MessageGroupID) ORDER BY UNIX_TIMESTAMP(SendDateTime) DESC LIMIT "+ddl_limitMessage.SelectedValue+";";
            }
            else
            {
                // Same shape as the email query, but log rows turn ToNumber into "(123) 456-7890"
                // style text through SUBSTR pieces, and TotalMessages is the count of distinct
                // values in that phone column. Queue rows take MessageType from the queue table,
                // while log rows take it from the LEFT JOINed messages table.
                SQL = "SELECT DISTINCT(MessageGroupID), " +
                    "COUNT(DISTINCT(PhoneNum)) AS TotalMessages, " +
                    "a.MessageType, " +
                    "a.MessageText, " +
                    "a.RecordUrl, " +
                    "a.ZENRETIXUser,  " + 
                    "DATE_FORMAT(a.SendDateTime, '%c/%e/%Y %h:%i %p') AS SendDateTime " +
                    "FROM (" +
                        "SELECT mq.MessageGroupID, PhoneNum, m.message AS MessageText, mq.MessageType, m.RecordingUrl AS RecordUrl, mq.ZENRETIXUser, mq.SendDateTime AS SendDateTime " +
                            "FROM message_center_queue_v2 mq LEFT JOIN MessageCenter_Messages m ON mq.MessageGroupID = m.AutoSequenceID AND m.LanguageCode = 'en-US' " +
                        "UNION " +
                            "SELECT mq.MessageGroupID, CONCAT( '(', SUBSTR(ToNumber, 1, 3), ') ', SUBSTR(ToNumber, 4, 3), '-', SUBSTR(ToNumber, 7)) AS ContactInfo, m.message AS MessageText, " +
                            "m.MessageType, m.RecordingUrl AS RecordUrl, mq.ZENRETIXUser, mq.UpdateDate AS SendDateTime " +
                            "FROM " + Table_log + " mq LEFT JOIN MessageCenter_Messages m ON mq.MessageGroupID = m.AutoSequenceID AND m.LanguageCode = 'en-US' " +
                        ") a " +
                    "WHERE MessageGroupID>0 AND " + groupByMessageType + " AND DATE(cast(SendDateTime as Date)) ='" + Common_thread_safe.ReformatDateForMySQL(Convert.ToDateTime(rad_date.SelectedDate.Value.ToShortDateString())) + "' " +
                    "GROUP BY (MessageGroupID) ORDER BY UNIX_TIMESTAMP(SendDateTime) DESC LIMIT " + ddl_limitMessage.SelectedValue + ";";
            }

            //ADDING EXTRA COLUMN TO DATATABLE TO INCLUDE STATUS COMPLETED/ INPROGRESS
            dt_message_queue = DataAccess.RunSqlQuerywithDataTable(SQL);
            // Re-sorts through the default view; ToTable copies the rows in that order, so binding
            // follows it.
            DataView view = dt_message_queue.DefaultView;
            view.Sort = "SendDateTime DESC";
            dt_message_queue = view.ToTable();
            // The Status column has to exist before GetMessageStatus writes dr["Status"] on each
            // row.
            dt_message_queue.Columns.Add("Status", typeof(string));
            dt_message_queue = GetMessageStatus(dt_message_queue);

            //binding data to list view
            rlv_message_Queue.DataSource = dt_message_queue;
            rlv_message_Queue.DataBind();

        }

        /// <summary>
        /// Sets each row's Status with one extra query per row, so a list of N groups costs N
        /// further database calls.
        /// </summary>
        protected DataTable GetMessageStatus(DataTable dt_message_queue)
        {
            foreach (DataRow dr in dt_message_queue.Rows)
            {
                int MessageGroupID = 0;
                // The variable named MessageGroupID holds the row's parsed MessageType; a NULL or
                // non-numeric MessageType fails TryParse, and the row is labelled "Message
                // Deleted".
                if (Int32.TryParse(dr["MessageType"].ToString(), out MessageGroupID))
                {
                    string existQuery = "";
                    // Every listed type builds the same filter: queue rows of this type and group
                    // that already have a lastAttemptTime.
                    switch (MessageGroupID)
                    {
                        case (int)PhoneSMS.MessageType.SingleText:
                            existQuery = " WHERE MessageType = '" + MessageGroupID + "' AND MessageGroupID = '" + dr["MessageGroupID"] + "' AND lastAttemptTime IS NOT NULL";
                            break;
                        case (int)PhoneSMS.MessageType.CallLiveText:
                            existQuery = " WHERE MessageType = '" + MessageGroupID + "' AND MessageGroupID = '" + dr["MessageGroupID"] + "' AND lastAttemptTime IS NOT NULL";
                            break;
                        case (int)PhoneSMS.MessageType.CallRecordsUrl:
                            existQuery = " WHERE MessageType = '" + MessageGroupID + "' AND MessageGroupID = '" + dr["MessageGroupID"] + "' AND lastAttemptTime IS NOT NULL";
                            break;
                        case (int)PhoneSMS.MessageType.Email:
                            existQuery = " WHERE MessageType = '" + MessageGroupID + "' AND MessageGroupID = '" + dr["MessageGroupID"] + "' AND lastAttemptTime IS NOT NULL";
                            break;
                        default:
                            break;
                    }

                    DataTable dt_in_progress = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM message_center_queue_v2" + existQuery);
                    // Any such row means sending has started for the group; otherwise nothing has
                    // been attempted yet and the row shows "Waiting...".
                    if (dt_in_progress.Rows.Count > 0)
                    {
                        dr["Status"] = "In Progress...";
                    }
                    else
                    {
                        dr["Status"] = "Waiting...";
                    }
                }
                else
                {
                    dr["Status"] = "Message Deleted";
                }
            }
            return dt_message_queue;
        }

        /// <summary>
        /// Delete selected row event
        /// </summary>
        /// <param name="row">List View Data Item</param>
        protected void rlv_message_Queue_RowDelete(RadListViewDataItem row)
        {
            // Reads the item's hidden type and group ID; these select the queue rows to remove.
            HiddenField hdn_messageType = (HiddenField)row.FindControl("hdn_messageType");
            Label lbl_Send_Message = (Label)row.FindControl("lbl_Send_Message");
            Label lbl_scheduledTime = (Label)row.FindControl("lbl_scheduledTime");
            Common_thread_safe.ReformatDateTimeForMySQL(lbl_scheduledTime.Text);
            HiddenField hdn_messageGroupID = (HiddenField)row.FindControl("hdn_messageGroupID");
            // The signed-in user name is used only for the log entry written after the delete.
            String verifyUserID = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
            string messageType = hdn_messageType.Value;
            // ToSafeID turns the hidden value into plain digits, e.g. "42" stays "42" and "abc"
            // becomes "0".
            string messageGroupID = ToSafeID(hdn_messageGroupID.Value);

            string deleteSQL = "DELETE FROM message_center_queue_v2";
            string whereClause = "";

            // Only type codes "1", "2", "3" and "5" build a filter; lastAttemptTime IS NULL limits
            // the delete to queue rows no one has attempted yet, so recipients already being
            // contacted stay queued.
            switch (messageType)
            {
                case "1":
                    whereClause = " WHERE MessageType = '" + messageType + "' AND MessageGroupID = '" + messageGroupID + "' AND lastAttemptTime IS NULL";
                    break;
                case "2":
                    whereClause = " WHERE MessageType = '" + messageType + "' AND MessageGroupID = '" + messageGroupID + "' AND lastAttemptTime IS NULL";
                    break;
                case "3":
                    whereClause = " WHERE MessageType = '" + messageType + "' AND MessageGroupID = '" + messageGroupID + "' AND lastAttemptTime IS NULL";
                    break;
                case "5":
                    whereClause = " WHERE MessageType = '" + messageType + "' AND MessageGroupID = '" + messageGroupID + "' AND lastAttemptTime IS NULL";
                    break;
                default:
                    break;

            }

            // Runs the combined DELETE and WHERE text as one statement through
            // RunNonQueryTransaction.
            DataAccess.RunNonQueryTransaction(deleteSQL + whereClause);
            // Writes an audit entry to the general log with the user, the scheduled time shown in
            // the item and the raw group ID text.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Message Center:\r\nMessage Deleted by User:" + verifyUserID + "\r\nMessage scheduled for: " + lbl_scheduledTime.Text + "\r\nMessage ID: " + hdn_messageGroupID.Value + ".");
        }

        /// <summary>
        /// Moves every unattempted queue row of the group to the date and time chosen in the edit
        /// pickers, and records the change.
        /// </summary>
        protected void rlv_message_Queue_Updating(RadListViewDataItem row)
        {
            HiddenField hdn_messageType = (HiddenField)row.FindControl("hdn_messageType");
            Label lbl_Send_Message = (Label)row.FindControl("lbl_Send_Message");
            HiddenField lbl_CurDateTime = (HiddenField)row.FindControl("lbl_CurDateTime");
            RadDatePicker rad_ScheduleDate = (RadDatePicker)row.FindControl("rad_ScheduleDate");
            RadTimePicker rad_SchedTime = (RadTimePicker)row.FindControl("rad_SchedTime");
            HiddenField hdn_messageGroupID = (HiddenField)row.FindControl("hdn_messageGroupID");
            // The current user name is written into ZENRETIXUser on the updated rows and into the
            // log entry.
            String verifyUserID = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
            string messageType = hdn_messageType.Value;
            // When either picker is empty ValidateDateTime has already registered an alert, and
            // nothing is written.
            if (ValidateDateTime(rad_ScheduleDate, rad_SchedTime))
            {
                DateTime? selectedDateVal = rad_ScheduleDate.SelectedDate;
                TimeSpan? selectedTime = rad_SchedTime.SelectedTime;
                DateTime updatedScheduleDate = DateTime.MinValue;
                // Joins the short date with unpadded time parts and parses the result in the
                // current culture, e.g. a time of 14:05:00 is appended as "14:5:0", which still
                // parses to 14:05:00.
                updatedScheduleDate = Convert.ToDateTime(selectedDateVal.Value.ToShortDateString() + " " + selectedTime.Value.Hours.ToString() + ":" + selectedTime.Value.Minutes.ToString() + ":" + selectedTime.Value.Seconds.ToString());
                string messageGroupID = ToSafeID(hdn_messageGroupID.Value);

                // MySqlHelper.EscapeString escapes quote characters in the user name; the date is
                // written as "yyyy-MM-dd H:mm:ss", so 9:05 in the morning becomes "9:05:00" with
                // no leading zero on the hour.
                string updateSQL = "UPDATE message_center_queue_v2 SET ZENRETIXUser = '" + MySqlHelper.EscapeString(verifyUserID) + "', SendDateTime = '" + updatedScheduleDate.ToString("yyyy-MM-dd H:mm:ss") + "'";
                string whereClause = "";

                // The same type-code filter as the delete; lastAttemptTime IS NULL keeps rows that
                // have already been attempted at their old time.
                switch (messageType)
                {
                    case "1":
                        whereClause = " WHERE MessageType = '" + messageType + "' AND MessageGroupID = '" + messageGroupID + "' AND lastAttemptTime IS NULL";
                        break;
                    case "2":
                        whereClause = " WHERE MessageType = '" + messageType + "' AND MessageGroupID = '" + messageGroupID + "' AND lastAttemptTime IS NULL";
                        break;
                    case "3":
                        whereClause = " WHERE MessageType = '" + messageType + "' AND MessageGroupID = '" + messageGroupID + "' AND lastAttemptTime IS NULL";
                        break;
                    case "5":
                        whereClause = " WHERE MessageType = '" + messageType + "' AND MessageGroupID = '" + messageGroupID + "' AND lastAttemptTime IS NULL";
                        break;
                    default:
                        break;

                }
                DataAccess.RunNonQueryTransaction(updateSQL + whereClause);
                // Logs the old value from lbl_CurDateTime next to the new time in "MM/dd/yyyy
                // hh:mm tt" form, together with the user and the group ID.
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Message Center:\r\nMessage Updated by User:" + verifyUserID + "\r\nMessage scheduled for: " + lbl_CurDateTime.Value + " has been changed to: " + updatedScheduleDate.ToString("MM/dd/yyyy hh:mm tt") + "\r\nMessage Group ID: " + hdn_messageGroupID.Value + ".");
            }
        }


        /// <summary>
        /// Validates associated Date Time Picker values
        /// </summary>
        /// <param name="rad_ScheduleDate">Rad Date Picker</param>
        /// <param name="rad_SchedTime">Rad Time Picker</param>
        /// <returns>Day/Time validation</returns>
        protected bool ValidateDateTime(RadDatePicker rad_ScheduleDate, RadTimePicker rad_SchedTime)
        {
            // Returns true only when both pickers hold a value; each failure registers an alert
            // and returns false.
            bool valid = false;
            DateTime? selectedDate = rad_ScheduleDate.SelectedDate;
            TimeSpan? selectedTime = rad_SchedTime.SelectedTime;

            if (selectedDate != null)
            {
                if (selectedTime != null)
                {
                    valid = true;
                    return valid;
                }
                else
                {
                    // Both alerts share the key "concurrencyContactScript", so a second
                    // registration with that type and key in the same response is ignored and only
                    // one alert appears.
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Unable to update please enter a valid time.'); </script>", false);
                    return valid = false;
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Unable to update please enter a valid date.'); </script>", false);
                return valid = false;
            }
        }

        /// <summary>
        /// Binds data to List View
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">Event values</param>
        protected void rlv_message_Queue_ItemDataBound(object sender, RadListViewItemEventArgs e)
        {
            // Runs for each bound item; it fetches sent, re-attempted and failed counts with
            // separate queries and then sets the progress label, panels, buttons and type label.
            RadListViewItem item = e.Item;
            Button btnEdit = item.FindControl("btnEdit") as Button;
            Button btnDelete = item.FindControl("btnDelete") as Button;
            HiddenField hdn_messageType = item.FindControl("hdn_messageType") as HiddenField;
            Label lbl_Send_MessagelbInfo = item.FindControl("lbl_Send_Messagelb") as Label;
            Label lbl_Send_MessageInfo = item.FindControl("lbl_Send_Message") as Label;
            HiddenField hdn_messageGroupID = item.FindControl("hdn_messageGroupID") as HiddenField;
            Label lbl_MessageProgress = item.FindControl("lbl_MessageProgress") as Label;
            Label lbl_QueuedMessages = item.FindControl("lbl_QueuedMessages") as Label;

            //Progress codes Start
            string sentCount = GetSentCount(hdn_messageGroupID.Value, hdn_messageType.Value);
            string reAttempted = GetReAttemptedCount(hdn_messageGroupID.Value, hdn_messageType.Value);

            // Caps the shown sent count at the queued count, e.g. 12 sent of 10 queued shows "10 /
            // 10"; values outside the Int16 range make Convert.ToInt16 throw.
            if (Convert.ToInt16(sentCount) <= Convert.ToInt16(lbl_QueuedMessages.Text))
            {
                lbl_MessageProgress.Text = sentCount + " / " + lbl_QueuedMessages.Text;
            }
            else
            {
                lbl_MessageProgress.Text = lbl_QueuedMessages.Text + " / " + lbl_QueuedMessages.Text;
            }

            Label lbl_status = item.FindControl("lbl_Status") as Label;
            RadProgressBar rpb_progress = item.FindControl("rpb_progress") as RadProgressBar;
            Panel pnl_reAttempted = item.FindControl("pnl_reAttempted") as Panel;
            Label lbl_ReAttemptedCount = item.FindControl("lbl_ReAttemptedCount") as Label;
            Label lbl_ReAttempted2 = item.FindControl("lbl_ReAttempted2") as Label;

            // When re-attempts exist the explanatory suffix is set; with none, the label keeps
            // whatever text the markup gave it.
            if (Convert.ToInt32(reAttempted) > 0)
            {
                lbl_ReAttempted2.Text = " message(s) that went un-answered or busy up to 2 additional times.";
                switch (Convert.ToInt16(hdn_messageType.Value))
                {
                    case (int)PhoneSMS.MessageType.CallLiveText:
                        lbl_ReAttempted2.Text = " message(s) that went un-answered or busy up to 2 additional times.";
                        break;

                    case (int)PhoneSMS.MessageType.CallRecordsUrl:
                        lbl_ReAttempted2.Text = " message(s) that went un-answered or busy up to 2 additional times.";
                        break;

                    case (int)PhoneSMS.MessageType.CallTalkingText:
                        lbl_ReAttempted2.Text = " message(s) that went un-answered or busy up to 2 additional times.";
                        break;
                }


            }
            // Failed count is fetched here for every item but is only shown in the finished branch
            // below.
            string toatalFollowedMessage = GetFailedMessageCount(hdn_messageGroupID.Value, hdn_messageType.Value);

            Label lbl_messageType = item.FindControl("lbl_messageType") as Label;
            Label lbl_RecordingURL = item.FindControl("lbl_Recordinglb") as Label;
            Panel pnl_audio_Recording = item.FindControl("pnl_audio_Recording") as Panel;

            //firstattempt details panel
            Panel pnl_firstAttemptTime = item.FindControl("pnl_firstAttemptTime") as Panel;
            Label lbl_firstAttemptCount_data = item.FindControl("lbl_firstAttemptCount_data") as Label;

            //failed message details panel
            Panel pnl_faildAttempts = item.FindControl("pnl_faildAttempts") as Panel;
            Label lbl_faildCount = item.FindControl("lbl_faildCount") as Label;

            // Defaults before the branch: first-attempt panel hidden, re-attempt panel shown with
            // the current count.
            pnl_firstAttemptTime.Style["display"] = "none";
            pnl_reAttempted.Style["display"] = "block";
            lbl_ReAttemptedCount.Text = reAttempted;

            // A group counts as unfinished while fewer recipients were sent than queued or any
            // re-attempt is still outstanding, e.g. 10 of 10 sent but 2 re-attempted is still
            // unfinished.
            if (Convert.ToInt32(sentCount) < Convert.ToInt32(lbl_QueuedMessages.Text) || Convert.ToInt32(reAttempted) != 0)
            {
                // Keyed by group ID so every unfinished item registers its own script; it passes
                // the group ID, queued total, message type and the client IDs of this item's
                // status, bar, progress, re-attempt, failed and first-attempt controls, with a
                // 5000 ms interval.
                ClientScript.RegisterStartupScript(this.GetType(), "script_Message_" + hdn_messageGroupID.Value, "<script type='text/javascript'>" +
                    "setInterval(displayPercentage('" + hdn_messageGroupID.Value + "', '" + lbl_QueuedMessages.Text + "', '" + lbl_status.ClientID + "', '" + rpb_progress.ClientID + "', '" + lbl_MessageProgress.ClientID + "', '" + pnl_reAttempted.ClientID + "', '" + lbl_ReAttemptedCount.ClientID + "', '" + pnl_faildAttempts.ClientID + "', '" + lbl_faildCount.ClientID + "', '" + hdn_messageType.Value + "', '" + pnl_firstAttemptTime.ClientID + "', '" + lbl_firstAttemptCount_data.ClientID + "'),5000);</script>;");

            }
            else
            {
                // Finished branch: gets the span between the earliest and latest first attempt,
                // which is empty when no row has Attempts equal to 1.
                string firstAttemptTimeDiff = GetAttemptedTimeDiff(hdn_messageGroupID.Value, hdn_messageType.Value, 1);
                // The first-attempt panel is shown only when a span came back.
                if (firstAttemptTimeDiff.Length > 0)
                {
                    pnl_firstAttemptTime.Style["display"] = "block";
                    lbl_firstAttemptCount_data.Text = GetMessageSentCount(hdn_messageGroupID.Value, hdn_messageType.Value, 1);
                }
                // Builds text such as "Everyone has attempted to be contacted in 3 minutes." from
                // the span returned above.
                lbl_firstAttemptCount_data.Text = "Everyone has attempted to be contacted in " + firstAttemptTimeDiff + ".";

                // Re-attempt panel hidden for finished groups, since no retries are still pending.
                pnl_reAttempted.Style["display"] = "none";
                lbl_ReAttemptedCount.Text = reAttempted;
                // Failed recipients, if any, appear as a link that opens
                // MessageCenterFailedMessages.aspx for this group in a new window.
                if (Convert.ToInt32(toatalFollowedMessage) > 0)
                {
                    pnl_faildAttempts.Style["display"] = "block";
                    lbl_faildCount.Text = "<a target=\"_blank\" href=\"MessageCenterFailedMessages.aspx?MessageGroupID=" + hdn_messageGroupID.Value + "\">" + toatalFollowedMessage + "</a>";
                }
                // Fixes the bar at full and the status text at Done, since no polling script is
                // registered for this item.
                rpb_progress.Value = 100;
                lbl_status.Text = "Done";
            }

            //Progress codes End

            if (string.Compare(sentCount, lbl_QueuedMessages.Text) != 0)
            {
                // FindControl returns null when the item has no such button, so both are checked
                // before their visibility is changed.
                if (btnEdit != null && btnDelete != null)
                {
                    btnEdit.Visible = true;
                    btnDelete.Visible = true;
                }
            }
            else
            {
                if (btnEdit != null && btnDelete != null)
                {
                    btnEdit.Visible = false;
                    btnDelete.Visible = false;
                }
            }


            // Type codes choose the label text; code "3" hides the message text labels and shows
            // the recording panel, and any other code leaves the markup's visibility as is.
            switch (hdn_messageType.Value)
            {
                case "1":
                    {
                        lbl_Send_MessagelbInfo.Visible = true;
                        lbl_Send_MessageInfo.Visible = true;

                        lbl_messageType.Text = "Text Message";

                        lbl_RecordingURL.Visible = false;
                        pnl_audio_Recording.Visible = false;
                        break;
                    }

                case "2":
                    {
                        lbl_Send_MessagelbInfo.Visible = true;
                        lbl_Send_MessageInfo.Visible = true;

                        lbl_messageType.Text = "Phone Call(Text-to-Voice)";

                        lbl_RecordingURL.Visible = false;
                        pnl_audio_Recording.Visible = false;
                        break;
                    }
                case "3":
                    {
                        lbl_Send_MessagelbInfo.Visible = false;
                        lbl_Send_MessageInfo.Visible = false;

                        lbl_messageType.Text = "Recorded Phone Call";

                        lbl_RecordingURL.Visible = true;
                        pnl_audio_Recording.Visible = true;
                        break;
                    }

                case "5":
                    {

                        lbl_Send_MessagelbInfo.Visible = true;
                        lbl_Send_MessageInfo.Visible = true;

                        lbl_messageType.Text = "Email";

                        lbl_RecordingURL.Visible = false;
                        pnl_audio_Recording.Visible = false;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the value as a whole number, or "0" when it is not one
        /// </summary>
        /// <param name="value">Identifier value</param>
        /// <returns>Numeric identifier text</returns>
        protected static string ToSafeID(string value)
        {
            // long.TryParse with default styles accepts a sign and surrounding white space, e.g. "
            // 007" gives "7", "-5" gives "-5", and "abc" or an empty string gives "0".
            long id;
            return long.TryParse(value, out id) ? id.ToString() : "0";
        }

        /// <summary>
        /// Counts recipients of a group that appear in the type's log table, leaving out those
        /// still queued with zero attempts; the count is returned as a string, "0" when no row
        /// matches.
        /// </summary>
        protected static string GetSentCount(string MessageGroupID, string messageType)
        {
            // Sanitised first because the group ID is concatenated straight into the SQL below.
            MessageGroupID = ToSafeID(MessageGroupID);
            int sendCount = 0;
            string phone_sms_log = "phone_sms_log";
            string phone_call_log = "phone_call_log";
            string email_log = "messagecenter_email_log";

            string Table_log = "";
            // Every call variant shares phone_call_log; a non-numeric messageType makes
            // Convert.ToInt16 throw.
            switch (Convert.ToInt16(messageType))
            {
                case (int)PhoneSMS.MessageType.SingleText:
                    Table_log = phone_sms_log;
                    break;
                case (int)PhoneSMS.MessageType.CallLiveText:
                case (int)PhoneSMS.MessageType.CallTalkingText:
                case (int)PhoneSMS.MessageType.CallRecordsUrl:
                    Table_log = phone_call_log;
                    break;
                case (int)PhoneSMS.MessageType.Email:
                    Table_log = email_log;
                    break;
            }

            //Get total sent count based on message type
            string SQL = "";
            // Email rows can hold several addresses joined by ';', so recipients are counted from
            // separators instead of distinct values.
            if (Convert.ToInt16(messageType) == (int)PhoneSMS.MessageType.Email)
            {
                // Per log row the separator count plus one gives its recipients, e.g.
                // "a@x;b@y;c@z" is 11 characters, 9 without ';', so 2 + 1 = 3; SUM adds these over
                // the group's rows.
                SQL = "SELECT DISTINCT(MessageGroupID), " +
                "SUM(ROUND((LENGTH(ToNumber) - LENGTH(REPLACE (ToNumber, ';', ''))) / LENGTH(';')+1)) AS TotalSentMessages, " +
                "a.MessageType, " +
                "a.MessageText, " +
                "a.RecordUrl, " +
                "a.ZENRETIXUser, " +
                "a.SendDateTime " +
                "FROM (" +
                    "SELECT  mq.MessageGroupID, EmailAddress AS ToNumber,  " +
                    "m.Message_body AS MessageText, " + PhoneSMS.MessageTypeEmail.ToString() + " AS MessageType, '' AS RecordUrl, mq.ZENRETIXUser, NULL AS SendDateTime " +
                    "FROM " + Table_log + " mq LEFT JOIN MessageCenter_Email_Messages m ON mq.MessageGroupID = m.AutoSequenceID " +
                    "WHERE mq.MessageGroupID = " + MessageGroupID + " " +
                ") a " +
                "WHERE ToNumber NOT IN (SELECT  Email_Address FROM message_center_queue_v2 WHERE MessageGroupID = " + MessageGroupID + " AND Attempts=0 GROUP BY (MessageGroupID)) " +
                "GROUP BY (MessageGroupID) ORDER BY SendDateTime;";

            }
            else
            {
                // Phone numbers are one per row, so COUNT(DISTINCT ToNumber) over the group's log
                // rows gives the sent figure.
                SQL = "SELECT DISTINCT(MessageGroupID), " +
                "COUNT(DISTINCT(ToNumber)) AS TotalSentMessages, " +
                "a.MessageType, " +
                "a.MessageText, " +
                "a.RecordUrl, " +
                "a.ZENRETIXUser, " +
                "a.SendDateTime " +
                "FROM (" +
                    "SELECT  mq.MessageGroupID, ToNumber, " +
                    "m.message AS MessageText, m.MessageType, m.RecordingUrl AS RecordUrl, " +
                    "mq.ZENRETIXUser, NULL AS SendDateTime " +
                    "FROM " + Table_log + " mq LEFT JOIN MessageCenter_Messages m ON mq.MessageGroupID = m.AutoSequenceID " +
                    "WHERE mq.MessageGroupID = " + MessageGroupID + " " +
                ") a " +
                "WHERE ToNumber NOT IN (SELECT  PhoneNum FROM message_center_queue_v2 WHERE MessageGroupID = " + MessageGroupID + " AND Attempts=0 GROUP BY (MessageGroupID)) " +
                "GROUP BY (MessageGroupID) ORDER BY SendDateTime;";

            }

            DataTable dt_message_queue = DataAccess.RunSqlQuerywithDataTable(SQL);
            // The query groups by MessageGroupID, so at most one row comes back; no row means
            // nothing was sent and "0" is returned.
            if (dt_message_queue.Rows.Count > 0)
            {
                sendCount = Convert.ToInt32(dt_message_queue.Rows[0]["TotalSentMessages"]);
            }
            return sendCount.ToString();
        }

        /// <summary>
        /// Counts recipients of a group that are still queued with Attempts above zero, returned as
        /// a string and "0" when no row matches.
        /// </summary>
        protected static string GetReAttemptedCount(string MessageGroupID, string messageType)
        {
            MessageGroupID = ToSafeID(MessageGroupID);
            int reAttemptedCount = 0;
            string phone_sms_log = "phone_sms_log";
            string phone_call_log = "phone_call_log";
            string email_log = "messagecenter_email_log";
            string Table_log = "";
            switch (Convert.ToInt16(messageType))
            {
                case (int)PhoneSMS.MessageType.SingleText:
                    Table_log = phone_sms_log;
                    break;
                case (int)PhoneSMS.MessageType.CallLiveText:
                case (int)PhoneSMS.MessageType.CallTalkingText:
                case (int)PhoneSMS.MessageType.CallRecordsUrl:
                    Table_log = phone_call_log;
                    break;
                case (int)PhoneSMS.MessageType.Email:
                    Table_log = email_log;
                    break;
            }
            string SQL = "";
            if (Convert.ToInt16(messageType) == (int)PhoneSMS.MessageType.Email)
            {
                //Email  count(DISTINCT(ToNumber)) will not work with multiple recipients, so imploded with ";" and distinct count
                SQL = "SELECT SUM(ROUND((LENGTH(Email_Address) - LENGTH(REPLACE (Email_Address, ';', ''))) / LENGTH(';')+1)) AS TotalReAttemptedMessages, Email_Address FROM message_center_queue_v2 WHERE " +
                        "MessageGroupID = " + MessageGroupID + " AND Attempts > 0 GROUP BY (MessageGroupID) ORDER BY SendDateTime;";
            }
            else
            {
                // Counts distinct numbers in the group's log whose ToNumber also appears among
                // queue PhoneNum values with Attempts above zero.
                SQL = "SELECT DISTINCT(MessageGroupID), COUNT(DISTINCT(ToNumber)) AS TotalReAttemptedMessages, a.MessageType, a.MessageText, a.RecordUrl, a.ZENRETIXUser, a.SendDateTime " +
                        "FROM (" +
                            "SELECT  mq.MessageGroupID, ToNumber, m.message AS MessageText, m.MessageType, " +
                            "m.RecordingUrl AS RecordUrl, mq.ZENRETIXUser, NULL AS SendDateTime FROM " + Table_log + " mq LEFT JOIN MessageCenter_Messages m ON mq.MessageGroupID = m.AutoSequenceID " +
                            "WHERE mq.MessageGroupID = " + MessageGroupID + " " +
                        ") a " +
                        "WHERE ToNumber IN (SELECT  PhoneNum FROM message_center_queue_v2 WHERE MessageGroupID = " + MessageGroupID + " AND Attempts > 0 GROUP BY (MessageGroupID)) " +
                        "GROUP BY (MessageGroupID) ORDER BY SendDateTime;";
            }
            DataTable dt_message_queue = DataAccess.RunSqlQuerywithDataTable(SQL);
            if (dt_message_queue.Rows.Count > 0)
            {
                reAttemptedCount = Convert.ToInt32(dt_message_queue.Rows[0]["TotalReAttemptedMessages"]);
            }
            else
            {
                reAttemptedCount = 0;
            }
            return reAttemptedCount.ToString();
        }

        /// <summary>
        /// Static page method, so it runs without the page's controls or view state and can rely
        /// only on its string arguments and the static helpers.
        /// </summary>
        [WebMethod]
        public static Progress GetProgress(string MessageGroupID, string TotalMessages, string MessageType)
        {
            Progress progressBar = new Progress();
            // All three arguments arrive as text and are converted below; non-numeric text throws.
            string reAttemptingCount = GetReAttemptedCount(MessageGroupID, MessageType);

            string sentCount = GetSentCount(MessageGroupID, MessageType);
            // Integer percent with truncation, e.g. 7 of 20 gives 700 / 20 = 35 and 2 of 3 gives
            // 66; a TotalMessages of "0" throws DivideByZeroException.
            int progress = (100 * Convert.ToInt32(sentCount)) / Convert.ToInt32(TotalMessages);
            string progressmsg = "Waiting...";
            string firstAttemptTimeDiff = "";
            string firstAttemptCount = "0";
            string failedAttemptCount = "0";

            // The first-attempt and failed queries run only after at least one percent is sent;
            // before that the defaults "" and "0" are returned.
            if (progress > 0)
            {
                progressmsg = "In Progress...";
                firstAttemptTimeDiff = GetAttemptedTimeDiff(MessageGroupID, MessageType, 1);
                firstAttemptCount = GetMessageSentCount(MessageGroupID, MessageType, 1);
                failedAttemptCount = GetFailedMessageCount(MessageGroupID, MessageType);
            }

            // Exactly 100 turns the message to Done; anything between 1 and 99 keeps "In
            // Progress...".
            if (progress == 100)
            {
                progressmsg = "Done";
            }
            progressBar.progress = progress;
            progressBar.progressmsg = progressmsg;

            //display lower value of value of completed/ totalMessages
            if (Convert.ToInt16(sentCount) <= Convert.ToInt16(TotalMessages))
            {
                progressBar.messageProgress = sentCount + " / " + TotalMessages;
            }
            else
            {
                progressBar.messageProgress = TotalMessages + " / " + TotalMessages;
            }

            progressBar.reAttemptingCount = Convert.ToInt16(reAttemptingCount);
            progressBar.firstAttemptTime = firstAttemptTimeDiff;
            progressBar.firstAttemptCount = Convert.ToInt32(firstAttemptCount);
            progressBar.failedAttemptCount = Convert.ToInt32(failedAttemptCount);

            return progressBar;
        }

        /// <summary>
        /// Returns how long one attempt round took, as readable text built from the earliest and
        /// latest StartDateTime among log rows with the given Attempts value.
        /// </summary>
        protected static string GetAttemptedTimeDiff(string MessageGroupID, string messageType, int attempt)
        {
            MessageGroupID = ToSafeID(MessageGroupID);
            string firstAttemptTimeDiff = "";
            string phone_sms_log = "phone_sms_log";
            string phone_call_log = "phone_call_log";
            string email_log = "messagecenter_email_log";

            string Table_log = "";
            switch (Convert.ToInt16(messageType))
            {
                case (int)PhoneSMS.MessageType.SingleText:
                    Table_log = phone_sms_log;

                    break;
                case (int)PhoneSMS.MessageType.CallLiveText:
                case (int)PhoneSMS.MessageType.CallTalkingText:
                case (int)PhoneSMS.MessageType.CallRecordsUrl:
                    Table_log = phone_call_log;
                    break;
                case (int)PhoneSMS.MessageType.Email:
                    Table_log = email_log;
                    break;
            }


            // Two one-row subqueries, latest as x and earliest as y, are cross-joined, giving one
            // row when any matching log row exists and none otherwise; TIMESTAMPDIFF then gives x
            // minus y in seconds.
            DataTable dt_message_queue = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                        "TIMESTAMPDIFF( SECOND, y.StartDateTime, x.StartDateTime ) AS TimeDiff " +
                        "FROM (SELECT StartDateTime FROM " + Table_log + " WHERE MessageGroupID = " + MessageGroupID + " AND Attempts=" + attempt + " ORDER BY StartDateTime DESC LIMIT 1) x, " +
                        "(SELECT StartDateTime FROM " + Table_log + " WHERE MessageGroupID = " + MessageGroupID + " AND Attempts=" + attempt + " ORDER BY StartDateTime ASC LIMIT 1) y");
            double timeDiff = 0;
            // No row leaves the result empty, which ItemDataBound treats as "no first-attempt
            // data".
            if (dt_message_queue.Rows.Count > 0)
            {
                // Zero seconds, such as a single matching row, reads as "less than 1 second".
                if (Convert.ToDouble(dt_message_queue.Rows[0]["TimeDiff"]) == 0)
                {
                    firstAttemptTimeDiff = "less than 1 second";
                }
                else if (Convert.ToDouble(dt_message_queue.Rows[0]["TimeDiff"]) >= 60)
                {
                    // Minutes use Math.Round with its default to-even midpoint rule, e.g. 150 s is
                    // 2.5 and becomes "2 minutes", while 90 s is 1.5 and also becomes "2 minutes".
                    timeDiff = Math.Round((Convert.ToDouble(dt_message_queue.Rows[0]["TimeDiff"]) / 60), 0);
                    if (timeDiff == 1)
                    {
                        firstAttemptTimeDiff = timeDiff.ToString() + " minute";
                    }
                    else
                    {
                        firstAttemptTimeDiff = timeDiff.ToString() + " minutes";
                    }

                }
                else if (Convert.ToDouble(dt_message_queue.Rows[0]["TimeDiff"]) < 60)
                {
                    // Under a minute the seconds are shown as they are, e.g. 1 gives "1 second"
                    // and 30 gives "30 seconds".
                    timeDiff = Convert.ToDouble(dt_message_queue.Rows[0]["TimeDiff"]);
                    if (timeDiff == 1)
                    {
                        firstAttemptTimeDiff = timeDiff.ToString() + " second";
                    }
                    else
                    {
                        firstAttemptTimeDiff = timeDiff.ToString() + " seconds";
                    }
                }

            }
            return firstAttemptTimeDiff.ToString();
        }

        /// <summary>
        /// Counts recipients that reached three or more attempts without a successful status,
        /// returned as a string.
        /// </summary>
        protected static string GetFailedMessageCount(string MessageGroupID, string messageType)
        {
            MessageGroupID = ToSafeID(MessageGroupID);
            int failedMessageCount = 0;
            string phone_sms_log = "phone_sms_log";
            string phone_call_log = "phone_call_log";
            string email_log = "messagecenter_email_log";

            string Table_log = "";
            switch (Convert.ToInt16(messageType))
            {
                case (int)PhoneSMS.MessageType.SingleText:
                    Table_log = phone_sms_log;

                    break;
                case (int)PhoneSMS.MessageType.CallLiveText:
                case (int)PhoneSMS.MessageType.CallTalkingText:
                case (int)PhoneSMS.MessageType.CallRecordsUrl:
                    Table_log = phone_call_log;
                    break;
                case (int)PhoneSMS.MessageType.Email:
                    Table_log = email_log;
                    break;
            }

            string SQL = "";
            // Email has no failure query here, so "0" is returned before any SQL runs.
            if (Convert.ToInt16(messageType) == (int)PhoneSMS.MessageType.Email)
            {
                return failedMessageCount.ToString();
            }
            else if (Convert.ToInt16(messageType) == (int)PhoneSMS.MessageType.SingleText)
            {
                // Text messages count as failed once Attempts is at least 3 and SMSStatus is not
                // Delivered or Sent; under SQL comparison rules a NULL status makes the NOT IN
                // test unknown, so such rows are not counted.
                SQL = "SELECT DISTINCT(MessageGroupID), COUNT(DISTINCT(ToNumber)) AS TotalFailedMessages, a.MessageType, a.MessageText, a.RecordUrl, a.ZENRETIXUser, a.SendDateTime, a.Attempts " +
                  "FROM (" +
                  "SELECT  mq.MessageGroupID, ToNumber, m.message AS MessageText, m.MessageType, " +
                  "m.RecordingUrl AS RecordUrl, mq.ZENRETIXUser, NULL AS SendDateTime, mq.Attempts, mq.SMSStatus FROM " + Table_log + " mq LEFT JOIN MessageCenter_Messages m ON mq.MessageGroupID = m.AutoSequenceID " +
                  "WHERE mq.MessageGroupID = " + MessageGroupID + " " +
                  ") a " +
                  "WHERE MessageGroupID = " + MessageGroupID + " AND Attempts >= 3 AND SMSStatus NOT IN ('Delivered','Sent') " +
                  "GROUP BY (MessageGroupID) ORDER BY SendDateTime;";
            }
            else
            {
                // Calls count as failed once Attempts is at least 3 and CallStatus differs from
                // 'completed'; a NULL CallStatus likewise drops the row from the count.
                SQL = "SELECT DISTINCT(MessageGroupID), COUNT(DISTINCT(ToNumber)) AS TotalFailedMessages, a.MessageType, a.MessageText, a.RecordUrl, a.ZENRETIXUser, a.SendDateTime, a.Attempts " +
                    "FROM (" +
                        "SELECT  mq.MessageGroupID, ToNumber, m.message AS MessageText, m.MessageType, " +
                        "m.RecordingUrl AS RecordUrl, mq.ZENRETIXUser, NULL AS SendDateTime, mq.Attempts, mq.CallStatus FROM " + Table_log + " mq LEFT JOIN MessageCenter_Messages m ON mq.MessageGroupID = m.AutoSequenceID " +
                        "WHERE mq.MessageGroupID = " + MessageGroupID + " " +
                    ") a " +
                    "WHERE MessageGroupID = " + MessageGroupID + " AND Attempts >= 3 AND CallStatus <> 'completed' " +
                    "GROUP BY (MessageGroupID) ORDER BY SendDateTime;";

            }

            DataTable dt_message_queue = DataAccess.RunSqlQuerywithDataTable(SQL);
            if (dt_message_queue.Rows.Count > 0)
            {
                failedMessageCount = Convert.ToInt32(dt_message_queue.Rows[0]["TotalFailedMessages"]);
            }
            else
            {
                failedMessageCount = 0;
            }
            return failedMessageCount.ToString();
        }


        /// <summary>
        /// Counts recipients whose log rows have exactly the given Attempts value; ItemDataBound
        /// and GetProgress pass 1 to get the first-attempt count.
        /// </summary>
        protected static string GetMessageSentCount(string MessageGroupID, string messageType, short Attempts)
        {
            MessageGroupID = ToSafeID(MessageGroupID);
            int sendCount = 0;
            string phone_sms_log = "phone_sms_log";
            string phone_call_log = "phone_call_log";
            string email_log = "messagecenter_email_log";

            string Table_log = "";
            switch (Convert.ToInt16(messageType))
            {
                case (int)PhoneSMS.MessageType.SingleText:
                    Table_log = phone_sms_log;

                    break;
                case (int)PhoneSMS.MessageType.CallLiveText:
                case (int)PhoneSMS.MessageType.CallTalkingText:
                case (int)PhoneSMS.MessageType.CallRecordsUrl:
                    Table_log = phone_call_log;
                    break;
                case (int)PhoneSMS.MessageType.Email:
                    Table_log = email_log;
                    break;
            }

            //Get total sent count based on message type
            string SQL = "";
            // Email again sums ';' separators plus one per row, so a row listing two addresses
            // adds 2.
            if (Convert.ToInt16(messageType) == (int)PhoneSMS.MessageType.Email)
            {

                SQL = "SELECT DISTINCT(MessageGroupID), SUM(ROUND((LENGTH(ToNumber) - LENGTH(REPLACE (ToNumber, ';', ''))) / LENGTH(';')+1)) AS TotalSentMessages, a.MessageType, a.MessageText, a.RecordUrl, a.ZENRETIXUser, " +
                    "a.SendDateTime, a.Attempts " +
                    "FROM (" +
                        "SELECT  mq.MessageGroupID, EmailAddress AS ToNumber,  " +
                        "m.Message_body AS MessageText, " + PhoneSMS.MessageTypeEmail.ToString() + " AS MessageType, '' AS RecordUrl, mq.ZENRETIXUser, NULL AS SendDateTime, " +
                        "mq.Attempts FROM " + Table_log + " mq LEFT JOIN MessageCenter_Email_Messages m ON mq.MessageGroupID = m.AutoSequenceID " +
                        "WHERE mq.MessageGroupID = " + MessageGroupID + " " +
                    ") a " +
                    "WHERE Attempts = " + Attempts + " AND MessageGroupID = " + MessageGroupID + " " +
                    "GROUP BY (MessageGroupID) ORDER BY SendDateTime;";

            }
            else
            {
                // Other types count distinct ToNumber values among the group's log rows with that
                // attempt number.
                SQL = "SELECT DISTINCT(MessageGroupID), COUNT(DISTINCT(ToNumber)) AS TotalSentMessages, a.MessageType, a.MessageText, a.RecordUrl, a.ZENRETIXUser, a.SendDateTime, a.Attempts " +
                "FROM (" +
                    "SELECT  mq.MessageGroupID, ToNumber, m.message AS MessageText, m.MessageType, m.RecordingUrl AS RecordUrl, mq.ZENRETIXUser, NULL AS SendDateTime, mq.Attempts " +
                    "FROM " + Table_log + " mq LEFT JOIN MessageCenter_Messages m ON mq.MessageGroupID = m.AutoSequenceID " +
                    "WHERE mq.MessageGroupID = " + MessageGroupID + " " +
                ") a " +
                "WHERE Attempts =  " + Attempts + " AND MessageGroupID = " + MessageGroupID + " " +
                "GROUP BY (MessageGroupID) ORDER BY SendDateTime;";

            }
            DataTable dt_message_queue = DataAccess.RunSqlQuerywithDataTable(SQL);
            if (dt_message_queue.Rows.Count > 0)
            {
                sendCount = Convert.ToInt32(dt_message_queue.Rows[0]["TotalSentMessages"]);
            }
            else
            {
                sendCount = 0;
            }
            return sendCount.ToString();
        }






        /// <summary>
        /// Call load message queue when drop down selection change
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Change event</param>
        protected void ddl_MessageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the list for the newly chosen type, keeping the current date and limit.
            LoadMessageQueue();
        }
        /// <summary>
        /// Call load messae queue when limit drop down selection change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddl_limitMessage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new limit is placed straight into the query's LIMIT clause on reload.
            LoadMessageQueue();
        }

        protected void rad_date_SelectedDateChanged(object sender, Telerik.Web.UI.Calendar.SelectedDateChangedEventArgs e)
        {
            // A cleared date reaches the null check in LoadMessageQueue, which shows the alert and
            // does not rebind.
            LoadMessageQueue();
        }
    }
}
