/*
 * Lists the scheduled message-center queue and lets a user reschedule or delete entries that have
 * not yet been attempted. LoadMessageQueue reads the queue grouped per scheduled send.
 * GetMessageStatus then adds a status to each group, and the list view binds the result.
 * ItemCommand reloads and rebinds after every Edit, Delete, Update or Cancel command. PreRender
 * sets up the date and time pickers on the row being edited. Every write filters on
 * lastAttemptTime IS NULL, so rows already attempted are never changed or removed. Each change is
 * then written to the general log file.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.Web.UI;
using FormsAuth = System.Web.Security.FormsAuthentication;

using PrireTia;
using GalmeNia;

namespace ZENRETIX
{
    public partial class MessageCenterQueue : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; postbacks are rebuilt by the ItemCommand handlers,
            // which call LoadMessageQueue themselves.
            if (!Page.IsPostBack)
            {
                CurrentUserSettings.GetCurrentUserPriv(16);
                // The queue is loaded only when the phone/SMS settings are enabled; otherwise the
                // list view is never bound.
                if (Convert.ToBoolean(PhoneSMS.LoadSettings().IsEnabled))
                    LoadMessageQueue();
            }
        }

        protected void rlv_message_Queue_PreRender(object sender, EventArgs e)
        {
            // The list view allows one edit item here, so only EditItems[0] is prepared. This runs
            // on every render so the pickers are set up again after ItemCommand rebinds the list.
            if (rlv_message_Queue.EditItems.Count > 0)
            {
                RadListViewEditableItem editedRow = rlv_message_Queue.EditItems[0] as RadListViewEditableItem;
                rlv_message_Queue_RowEditing( editedRow);
            }
        }
        /// <summary>
        /// Sets up the edit row's pickers from the hidden field holding the row's current send
        /// time. That field must parse with Convert.ToDateTime under the server culture.
        /// </summary>
        protected void rlv_message_Queue_RowEditing(RadListViewEditableItem row)
        {
            HiddenField lbl_CurDateTime = (HiddenField)row.FindControl("lbl_CurDateTime");
            RadDatePicker rad_ScheduleDate = (RadDatePicker)row.FindControl("rad_ScheduleDate");

            RadTimePicker rad_SchedTime = (RadTimePicker)row.FindControl("rad_SchedTime");
            rad_SchedTime.TimePopupButton.Visible = true;
            rad_SchedTime.ShowPopupOnFocus = true;

            rad_ScheduleDate.ShowPopupOnFocus = true;
            rad_ScheduleDate.DatePopupButton.Visible = true;

            DateTime curDateTime = Convert.ToDateTime(lbl_CurDateTime.Value);

            // Only hour, minute and second are copied, so the time picker opens on the currently
            // scheduled time.
            rad_SchedTime.SelectedTime = new TimeSpan(curDateTime.Hour, curDateTime.Minute, curDateTime.Second);
            rad_SchedTime.TimeView.RenderDirection = RepeatDirection.Vertical;

            // MinDate stops the user from choosing a date earlier than the one already scheduled.
            // The time is not bounded, so an earlier time on that same date is still accepted.
            rad_ScheduleDate.MinDate = curDateTime;
            rad_ScheduleDate.SelectedDate = curDateTime;
            
            
        }
        protected void rlv_message_Queue_ItemCommand(object sender, RadListViewCommandEventArgs e)
        {
            // Edit reloads the data first so the item being flagged belongs to a freshly bound
            // list, then rebinds so the edit template renders.
            if (e.CommandName.ToString().Equals("Edit"))
            {
                LoadMessageQueue();
                e.ListViewItem.Edit = true;
                rlv_message_Queue.Rebind();
                RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;
            }
            // Delete, Update and Cancel each write or discard changes first and then reload. The
            // list then shows the database state after the change.
            if (e.CommandName.ToString().Equals("Delete"))
            {
                RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;
                rlv_message_Queue_RowDelete(row);
                LoadMessageQueue();
                rlv_message_Queue.Rebind();
            }
            if (e.CommandName.ToString().Equals("Update"))
            {
                RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;
                rlv_message_Queue_Updating( row);
                LoadMessageQueue();
                rlv_message_Queue.Rebind();
            }
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                LoadMessageQueue();
                rlv_message_Queue.Rebind();
            }
        }
        /// <summary>
        /// Each result row is one group of queue entries sharing building, type, user, message and
        /// send time. QueuedMessage counts the queue rows in that group. SendDateTime comes back as
        /// text in month/day/year form on a 12-hour clock with AM/PM.
        /// </summary>
        protected void LoadMessageQueue()
        {
            // Using the Message Center_Queue (message_center_queue) table, list all messages that are available.
            DataTable dt_message_queue = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS QueuedMessage, mq.MessageType, m.message AS MessageText, mq.message_ID, m.RecordingUrl AS RecordUrl, mq.ZENRETIXUser,  DATE_FORMAT(SendDateTime, '%c/%e/%Y %h:%i %p') AS SendDateTime FROM message_center_queue_v2 mq LEFT JOIN MessageCenter_Messages m ON mq.message_ID = m.AutoSequenceID GROUP BY BuildingNumber, MessageType, ZENRETIXUser, message_ID, SendDateTime ORDER BY SendDateTime;");
            // The Status column has to exist before GetMessageStatus writes row["Status"], because
            // it is not part of the query.
            dt_message_queue.Columns.Add("Status", typeof(string));

            dt_message_queue = GetMessageStatus(dt_message_queue);

            rlv_message_Queue.DataSource = dt_message_queue;
            rlv_message_Queue.DataBind();
        }

        /// <summary>
        /// Fills Status on the table passed in and returns that same instance. It runs one extra
        /// query per row, so the cost grows with the number of grouped rows.
        /// </summary>
        protected DataTable GetMessageStatus(DataTable dt_message_queue)
        {
            
            foreach(DataRow row in dt_message_queue.Rows)
            {
                //Format the string to get the row where the lastAttempTime is not null for the message type and the message Id.
                int msgType = Convert.ToInt32(row["MessageType"].ToString());
                // The message ID is escaped before it is concatenated into the filter.
                string rowMessageID = MySql.Data.MySqlClient.MySqlHelper.EscapeString(row["message_ID"].ToString());
                string sqlFilter = "";
                
                // Types 1, 2 and 3 all build the same filter. It matches queue rows for this type
                // and message whose lastAttemptTime is set, meaning a send has already been tried.
                switch (msgType)
                {
                    case 1:
                        sqlFilter = " WHERE MessageType = '" + msgType.ToString() + "' AND message_ID = '" + rowMessageID + "' AND lastAttemptTime IS NOT NULL";
                        break;
                    case 2:
                        sqlFilter = " WHERE MessageType = '" + msgType.ToString() + "' AND message_ID = '" + rowMessageID + "' AND lastAttemptTime IS NOT NULL";
                        break;
                    case 3:
                        sqlFilter = " WHERE MessageType = '" + msgType.ToString() + "' AND message_ID = '" + rowMessageID + "' AND lastAttemptTime IS NOT NULL";
                        break;
                }
                
                DataTable dt_message_status = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM message_center_queue_v2" + sqlFilter);

                // One attempted row is enough to mark the whole group "In Progress..."; otherwise
                // it stays "Waiting...".
                if (dt_message_status.Rows.Count > 0)
                    row["Status"] = "In Progress...";
                else
                    row["Status"] = "Waiting...";
            }

            return dt_message_queue;
        }

        /// <summary>
        /// Deletes the queue rows of one displayed group, identified by type, message ID and
        /// scheduled time.
        /// </summary>
        protected void rlv_message_Queue_RowDelete(RadListViewDataItem row)
        {

            HiddenField Hdn_messageType = (HiddenField)row.FindControl("hdn_messageType");
            Label lblMessageToSend = (Label)row.FindControl("lbl_Send_Message");
            Label lblTime = (Label)row.FindControl("lbl_scheduledTime");
            // The scheduled time is read back from the label's display text and converted to
            // MySQL's format. The match only works if that text round-trips to the stored
            // SendDateTime exactly.
            string timeToBeSent = MySql.Data.MySqlClient.MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(lblTime.Text));
            string deleteDocBy = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();

            HiddenField messageID = (HiddenField)row.FindControl("hdn_messageID");
            string safeMessageID = MySql.Data.MySqlClient.MySqlHelper.EscapeString(messageID.Value);

            #region Delete Message SQL Statement
            string DeleteMsgQ = "DELETE FROM message_center_queue_v2";
            string SQLfilter = "";

            // The filter also requires SendDateTime to match, so only the group at that scheduled
            // time is removed. Because of lastAttemptTime IS NULL, rows already attempted remain.
            switch (Hdn_messageType.Value)
            {
                case "1":
                    SQLfilter = " WHERE MessageType = '" + Hdn_messageType.Value + "' AND message_ID = '" + safeMessageID + "' AND SendDateTime = '" + timeToBeSent + "' AND lastAttemptTime IS NULL";
                    break;
                case "2":
                    SQLfilter = " WHERE MessageType = '" + Hdn_messageType.Value + "' AND message_ID = '" + safeMessageID + "' AND SendDateTime = '" + timeToBeSent + "' AND lastAttemptTime IS NULL";
                    break;
                case "3":
                    SQLfilter = " WHERE MessageType = '" + Hdn_messageType.Value + "' AND message_ID = '" + safeMessageID + "' AND SendDateTime = '" + timeToBeSent + "' AND lastAttemptTime IS NULL";
                    break;

            }
            TelmeLio.DataAccess.RunNonQueryTransaction(DeleteMsgQ + SQLfilter);
            #endregion
            // The log entry is written after the statement runs and records the user, the
            // displayed schedule text and the message ID, whether or not any row matched.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Message Center:\r\nMessage Deleted by User:" + deleteDocBy + "\r\nMessage scheduled for: " + lblTime.Text + "\r\nMessage ID: " + messageID.Value + ".");
            
        }
        /// <summary>
        /// Reschedules every unattempted queue row for this message type and message ID. It also
        /// records the current user as ZENRETIXUser. Nothing is written if validation fails.
        /// </summary>
        protected void rlv_message_Queue_Updating(RadListViewDataItem row)
        {
            HiddenField Hdn_messageType = (HiddenField)row.FindControl("hdn_messageType");
            Label lblMessageToSend = (Label)row.FindControl("lbl_Send_Message");
            HiddenField lbl_CurDateTime = (HiddenField)row.FindControl("lbl_CurDateTime");
            RadDatePicker rad_ScheduleDate = (RadDatePicker)row.FindControl("rad_ScheduleDate");
            RadTimePicker rad_SchedTime = (RadTimePicker)row.FindControl("rad_SchedTime");
            HiddenField messageID = (HiddenField)row.FindControl("hdn_messageID");
            string emailedBy = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();


            // Validation
            if (ValidateDateTime(rad_ScheduleDate, rad_SchedTime))
            {
                DateTime? scheduleDate = rad_ScheduleDate.SelectedDate;
                TimeSpan? scheduleTime = rad_SchedTime.SelectedTime;
                DateTime sendTime = new DateTime();  

                // Combined parts of date and concatenated with time for SMS. 
                sendTime = Convert.ToDateTime(scheduleDate.Value.ToShortDateString() + " " +
                    scheduleTime.Value.Hours.ToString() + ":" + scheduleTime.Value.Minutes.ToString() + ":" + scheduleTime.Value.Seconds.ToString());
                
                #region Update Message SQL Statemtent

                // "H:mm:ss" writes the hour without a leading zero, so 9:05 becomes 9:05:00.
                string UpdateMsgQ = "UPDATE message_center_queue_v2 SET ZENRETIXUser = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(emailedBy) + "', SendDateTime = '" + sendTime.ToString("yyyy-MM-dd H:mm:ss") + "'";
                string SQLfilter = "";
                string safeMessageID = MySql.Data.MySqlClient.MySqlHelper.EscapeString(messageID.Value);

                // Unlike delete, this filter does not include SendDateTime. Every unattempted row
                // for the type and message moves to the new time, whichever group it was in.
                switch (Hdn_messageType.Value)
                {
                    case "1":
                        SQLfilter = " WHERE MessageType = '" + Hdn_messageType.Value + "' AND message_ID = '" + safeMessageID +  "' AND lastAttemptTime IS NULL";
                        break;
                    case "2":
                        SQLfilter = " WHERE MessageType = '" + Hdn_messageType.Value + "' AND message_ID = '" + safeMessageID + "' AND lastAttemptTime IS NULL";
                        break;
                    case "3":
                        SQLfilter = " WHERE MessageType = '" + Hdn_messageType.Value + "' AND message_ID = '" + safeMessageID + "' AND lastAttemptTime IS NULL";
                        break;

                }
                TelmeLio.DataAccess.RunNonQueryTransaction(UpdateMsgQ + SQLfilter);
                #endregion
                // The log keeps the old time from the hidden field and the new time in 12-hour
                // form.
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Message Center:\r\nMessage Updated by User:" + emailedBy + "\r\nMessage scheduled for: " + lbl_CurDateTime.Value + " has been changed to: " + sendTime.ToString("MM/dd/yyyy hh:mm tt") + "\r\nMessage ID: " + messageID.Value + ".");


            }
        }
        /// <summary>
        /// Returns true only when both a date and a time are selected. The date is checked first,
        /// so a request missing both shows only the date alert. Both alerts use the same script
        /// key, and a key registers once per request.
        /// </summary>
        protected bool ValidateDateTime(RadDatePicker rad_ScheduleDate, RadTimePicker rad_SchedTime)
        {

            bool isValid = false;
            // Validation
            DateTime? scheduleDate = rad_ScheduleDate.SelectedDate;         
            TimeSpan? scheduleTime = rad_SchedTime.SelectedTime;
                       
            if (scheduleDate.HasValue)
            {
                if (scheduleTime.HasValue)
                    isValid = true;
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Unable to update please enter a valid time.'); </script>", false);
                    isValid = false; 
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Unable to update please enter a valid date.'); </script>", false);
                isValid = false;
            }              
                      
            return isValid;
        }
        /// <summary>
        /// Shows the controls that fit the message type. Types 1 and 2 show the text label, and
        /// type 3 shows the recording panel instead. Any other type leaves the controls as the
        /// template renders them, with no type text set.
        /// </summary>
        protected void rlv_message_Queue_ItemDataBound(object sender, RadListViewItemEventArgs e)
        {
            Control itm = (Control)e.Item;

            HiddenField Hdn_messageType = itm.FindControl("hdn_messageType") as HiddenField;
            Label lal_MessageToSend = itm.FindControl("lbl_Send_Messagelb") as Label;
            Label lbl_MessageToSend = itm.FindControl("lbl_Send_Message") as Label;
            Label lbl_messageType = itm.FindControl("lbl_messageType") as Label;
            Label lbl_Recording = itm.FindControl("lbl_Recordinglb") as Label;
            Panel pnl_audio_Recording = itm.FindControl("pnl_audio_Recording") as Panel;

            string messageType = Hdn_messageType.Value;
         

            switch (messageType)
            {
                case "1":
                    lal_MessageToSend.Visible = true;
                    lbl_MessageToSend.Visible = true;
                    lbl_messageType.Text = "Text Message";
                    lbl_Recording.Visible = false;
                    pnl_audio_Recording.Visible = false;
                    break;
                case "2":
                    lal_MessageToSend.Visible = true;
                    lbl_MessageToSend.Visible = true;
                    lbl_messageType.Text = "Phone Call(Text-to-Voice)";
                    lbl_Recording.Visible = false;
                    pnl_audio_Recording.Visible = false;

                    break;
                case "3":
                    //recorded phone call
                    lal_MessageToSend.Visible = false;
                    lbl_MessageToSend.Visible = false;
                    lbl_messageType.Text = "Recorded Phone Call";
                    lbl_Recording.Visible = true;
                    pnl_audio_Recording.Visible = true;

                    break;
            }

        }
    }
}
