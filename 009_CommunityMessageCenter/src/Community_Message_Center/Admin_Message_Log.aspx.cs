using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using System.Collections.Generic;
using TelmeLio;
using GalmeNia;
using System.Drawing;
using System.Web.Services;
using ZENRETIX.Material_UI_Controls;
using Telerik.Web.UI;
using System.Web.UI.HtmlControls;

namespace Community_Message_Center
{
    public partial class Admin_Message_Log : System.Web.UI.Page
    {
        /// <summary>
        /// Session-backed ID of the signed-in user; an empty string, not null, means nobody is
        /// signed in, which is what Page_Load tests before sending the browser to the login page.
        /// </summary>
        public string logged_in_UserAutoSequenceID
        {
            get
            {
                if (Session["UserAutoSequenceID"] == null) { return string.Empty; }
                else { return (string)Session["UserAutoSequenceID"]; }
            }
            set { Session["UserAutoSequenceID"] = value; }
        }
        /// <summary>
        /// Row count of the unfiltered-page "All" query, stored by loadMessages(false) and compared
        /// by GetMessageCounts against a fresh count. The getter unboxes the session entry
        /// directly, so it expects loadMessages(false) to have stored a value earlier in the
        /// session.
        /// </summary>
        public int total_message_count
        {
            get
            {
                return (int)Session["total_message_count"];
            }
            set { Session["total_message_count"] = value; }
        }
        /// <summary>
        /// Hides the expand arrow on recipient rows; CombineMultipleAttemptsForCalls resets it to
        /// true and clears it as soon as it folds two or more call attempts into one row, and
        /// rpt_Contacts_ItemDataBound reads it per row.
        /// </summary>
        public bool noArrows = true;
        /// <summary>
        /// Page size shared by every LIMIT clause and every page-count calculation; a page index n
        /// maps to OFFSET n * 8, so index 2 starts at row 16.
        /// </summary>
        public const int resultsPerPage = 8;
        /// <summary>
        /// MessageStatus values stored in both message tables: 1 scheduled, 2 to 4 the three send
        /// attempts (grouped as "In progress"), 5 completed, 6 stopped; SQL text and switch cases
        /// use these numbers directly.
        /// </summary>
        public const short MessageStatus_Scheduled_ID = 1;
        public const short MessageStatus_1st_Attempt_ID = 2;
        public const short MessageStatus_2nd_Attempt_ID = 3;
        public const short MessageStatus_3rd_Attempt_ID = 4;
        public const short MessageStatus_Completed_ID = 5;
        public const short MessageStatus_Stopped_ID = 6;
        /// <summary>
        /// MessageType codes; 1 to 4 live in the shared messages table, while 5 marks rows that
        /// come from the separate email table, and queries compare queue rows against 5 to tell the
        /// two apart.
        /// </summary>
        public const short MessageTypeText = 1;
        public const short MessageTypeTextPhoneCall = 2;
        public const short MessageTypeSavedRecordedPhoneCall = 3;
        public const short MessageTypeUnsavedRecordedPhoneCall = 4;
        public const short MessageTypeEmail = 5;
        /// <summary>
        /// Runs the first-load setup only; later postbacks are handled by the event handlers, which
        /// rebuild the list themselves.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // A missing or non-zero administrator flag decides access: Convert.ToInt32 turns a
                // missing session value into 0, so users without the flag are redirected to the
                // default page.
                if (!string.IsNullOrEmpty(logged_in_UserAutoSequenceID))
                {
                    if (Convert.ToInt32(Session["IsAdministrator"]) == 0) { Response.Redirect("~/Default.aspx", true); }

                    // Every page-index hidden field must hold "0" before any loader runs, because
                    // each loader passes its field to Convert.ToInt32 to compute the OFFSET; the
                    // in-progress field in particular is read by CheckIfMessageNeedStatusUpdate on
                    // the next lines.
                    hdn_all_messages_page.Value = "0";
                    hdn_active_messages_page.Value = "0";
                    hdn_completed_messages_page.Value = "0";
                    hdn_scheduled_messages_page.Value = "0";
                    hdn_searched_messages_page.Value = "0";
                    hdn_in_progress_messages_page.Value = "0";
                    hdn_stopped_messages_page.Value = "0";
                    hdn_active_panel.Value = "All";
                    // Promotes finished in-progress messages to Completed before anything is
                    // counted or displayed, so the first render already shows them under the right
                    // status.
                    this.CheckIfMessageNeedStatusUpdate();
                    // Wires the page-number box to the client changePage function, passing the
                    // textbox's client ID so the script can read the typed page.
                    txt_page_number.Attributes.Add("onchange", "javascript:changePage('" + txt_page_number.ClientID + "')");

                    // Both session keys are set when the user arrives from a search result or a
                    // clone redirect; in that case the Searched panel is opened instead of the
                    // default All panel.
                    if (!String.IsNullOrEmpty((string)Session["MessageType"]) && !String.IsNullOrEmpty((string)Session["MessageID"]))
                    {
                        hdn_active_panel.Value = "Searched";
                    }
                    else {
                        DataTable all_messages_DT = loadMessagesDT(false,0);
                        // Page count is rounded to two decimals and then rounded up: 17 rows gives
                        // 17 / 8 = 2.125, rounded to 2.13, ceiling 3 pages; zero rows gives 0
                        // here, unlike LoadFilterChange which raises it to 1.
                        double pageNumberMaxValue = Math.Ceiling(Math.Round((all_messages_DT.Rows.Count / (double)resultsPerPage), 2));
                        lbl_page_number_max.Text = pageNumberMaxValue.ToString();
                    }

                    // Must run before LoadMultiFilterOptions, since that method builds its radio
                    // labels from the count hidden fields this call fills.
                    LoadCompleteMessageData(hdn_active_panel.Value);
                    // Adds the type checkboxes and status radio items once; on postbacks the
                    // control is expected to keep them through its own state.
                    LoadMultiFilterOptions();
                }
                else
                {
                    Response.Redirect("~/Login.aspx", true);
                }
            }
        }
        /// <summary>
        /// Marks in-progress messages as Completed once nothing for them is left in the queue,
        /// batching all updates into one DataAccess call.
        /// </summary>
        protected void CheckIfMessageNeedStatusUpdate()
        {

            string Community_message_center_messages = "community_message_center_messages";
            string Community_message_center_email_messages = "community_message_center_email_messages";
            string query = "";

            String MessageID;
            String Message_Type;
            String MessageTableName;
            // Asks for every in-progress message with no type or date filters and with email
            // included, regardless of what the filter control currently shows.
            DataTable dt_data = LoadInProgress(false, false);
            foreach (DataRow row in dt_data.Rows)
            {
                MessageID = row["AutoSequenceID"].ToString();
                Message_Type = row["MessageType"].ToString();

                String sent, total, success, failed, status,totalMessagesQueued, totalMessagesStillInQueue;
                // Only totalMessagesStillInQueue is used here; the other outputs are required by
                // the signature.
                getMessageNumbers(MessageID, Message_Type, out sent, out total, out success, out failed, out status, out totalMessagesQueued, out totalMessagesStillInQueue);
                
                // A count of "0" as text is the trigger; any other value, including an empty
                // string, leaves the message in progress.
                if (totalMessagesStillInQueue == "0")
                {
                    // Email messages live in their own table, so the UPDATE target is chosen by
                    // type; every other type is updated in the shared messages table.
                    if (Message_Type == MessageTypeEmail.ToString())
                    {
                        MessageTableName = Community_message_center_email_messages;
                    }
                    else
                    {
                        MessageTableName = Community_message_center_messages;
                    }
                    // Statements are appended with trailing semicolons so that, for example, two
                    // finished messages produce two UPDATE statements sent in one call.
                    query = query+"UPDATE " + MessageTableName + " SET MessageStatus = " + MessageStatus_Completed_ID + " WHERE AutoSequenceID = " + MessageID + ";";
                }
                
            }
            // Skips the database call entirely when no message qualified.
            if (!string.IsNullOrEmpty(query))
            {
                DataAccess.RunNonQueryTransaction(query);
            }
        }
        /// <summary>
        /// Fills the filter popup with four type checkboxes and five status radio buttons and
        /// attaches it to the filter icon.
        /// </summary>
        public void LoadMultiFilterOptions()
        {
            multifilter.AddCheckBoxItem("Email", MessageTypeEmail.ToString());
            multifilter.AddCheckBoxItem("Text", MessageTypeText.ToString());
            multifilter.AddCheckBoxItem("Text-to-Voice phone call", MessageTypeTextPhoneCall.ToString());
            // Voice recording covers both recorded-call types, so its value "3,4" is later spliced
            // as-is into the IN list built by LoadFilters.
            multifilter.AddCheckBoxItem("Voice recording", MessageTypeSavedRecordedPhoneCall.ToString()+","+MessageTypeUnsavedRecordedPhoneCall.ToString());

            // These counts come from the hidden fields set by LoadCompleteMessageData, so the
            // labels read like "Completed (12)" only if that method ran first.
            string sCount_all = hdn_all_message_count.Value;
            string sCount_completed = hdn_completed_message_count.Value;
            string sCount_Scheduled = hdn_scheduled_message_count.Value;
            string sCount_in_progress = hdn_in_progress_message_count.Value;
            string sCount_stopped = hdn_stopped_message_count.Value;

            multifilter.AddRadioButtoItem("All (" + sCount_all + ")", "All");
            multifilter.AddRadioButtoItem("Completed (" + sCount_completed + ")", "Completed");
            multifilter.AddRadioButtoItem("Scheduled (" + sCount_Scheduled + ")", "Scheduled");
            multifilter.AddRadioButtoItem("In progress (" + sCount_in_progress + ")", "In progress");
            multifilter.AddRadioButtoItem("Stopped (" + sCount_stopped + ")", "Stopped");
            // Starts on the All status and with every type checked, which LoadFilters treats the
            // same as no type filter apart from the explicit IN list.
            multifilter.SetSelectedValue("All");

            // Links the popup to the filter image by client ID so it opens next to that icon.
            multifilter.TargetControl = img_filter.ClientID;
            multifilter.SelectOrDeselectAllItems(true);
        }

        // All Message Panel Thing
        protected void LoadCompleteMessageData(string messages_to_load)
        {

            // Binds one page of the requested panel to rpt_messages and refreshes the count shown
            // for each status; panel names are compared in upper case, and an unknown name leaves
            // an empty table bound.
            DataTable dt_data = new DataTable();
            switch (messages_to_load.ToUpper())
            {
                case "COMPLETED":
                    dt_data = loadCompleted(true);
                    break;
                case "SCHEDULED":
                    dt_data = loadScheduled(true);
                    break;
                case "ALL":
                    // The unlimited call stores total_message_count in session for
                    // GetMessageCounts; the limited call then binds the visible page.
                    loadMessages(false);
                    dt_data = loadMessages(true);
                    break;
                case "ACTIVE":
                    dt_data = loadActive(true);
                    break;
                case "STOPPED":
                    dt_data = LoadStopped(true);
                    break;
                case "IN PROGRESS":
                    // Passing true for both arguments pages the result, applies the filter control
                    // and makes LoadInProgress set the active panel to "In progress".
                    dt_data = LoadInProgress(true, true);
                    break;
                case "SEARCHED":
                    dt_data = LoadSearchRecords();
                    break;
            }

            // Counts are always recomputed with unlimited queries so each status badge reflects
            // all filtered rows, not just the current page.
            DataTable completed_messages_DT = loadCompleted(false);
            DataTable active_messages_DT = loadActive(false);
            DataTable scheduled_messages_DT = loadScheduled(false);
            DataTable stopped_messages_DT = LoadStopped(false);
            DataTable inProgress_messages_DT = LoadInProgress(false, true);

            // The All count uses loadMessagesDT directly; its side effect on the no-data panel is
            // overridden by the SetNoDataText call further down.
            hdn_all_message_count.Value = loadMessagesDT(false, 0).Rows.Count.ToString();
            hdn_completed_message_count.Value = completed_messages_DT.Rows.Count.ToString();
            hdn_active_message_count.Value = active_messages_DT.Rows.Count.ToString();
            hdn_scheduled_message_count.Value = scheduled_messages_DT.Rows.Count.ToString();
            hdn_stopped_message_count.Value = stopped_messages_DT.Rows.Count.ToString();
            hdn_in_progress_message_count.Value = inProgress_messages_DT.Rows.Count.ToString();

            // Binding raises rpt_messages_ItemDataBound for every row, which is where icons,
            // progress bars and polling scripts are set up.
            rpt_messages.DataSource = dt_data;
            rpt_messages.DataBind();

            //Take user to the message they just searched
            if (!string.IsNullOrEmpty(hdn_searched_message_id.Value))
            {
                // Runs after binding so the repeater items exist when the matching row is searched
                // for.
                ShowMessageDetails(hdn_searched_message_id.Value);
            }

            // Decides the empty-state panel from the rows actually bound, overriding any earlier
            // SetNoDataText call made by the count queries.
            SetNoDataText(ref dt_data, "We’re drawing a blank.", "Please adjust your filters to view messages.");

            // The list sits in an UpdatePanel that needs an explicit Update for its new content to
            // be sent back on partial postbacks.
            update_panel_messages.Update();
        }
        // Search Filters Thing
        private DataTable LoadSearchRecords()
        {
            // Resolves what the Searched panel shows: either every message matching a search term
            // or one chosen message.
            DataTable data = new DataTable();
            // Session values left by a search redirect are copied into hidden fields and then
            // cleared, so later postbacks keep the selection without rerunning this branch on
            // stale session data.
            if (!String.IsNullOrEmpty((string)Session["MessageType"]) && !String.IsNullOrEmpty((string)Session["MessageID"]))
            {
                //this is for if the user searches for a community message...
                hdn_searched_message_id.Value = Session["MessageID"].ToString();
                hdn_searched_message_type.Value = Session["MessageType"].ToString();
                Session["MessageType"] = "";
                Session["MessageID"] = "";
            }

            // "-99" is the ID of the "View all" row that txt_search_ItemsRequested appends to the
            // search suggestions, so it selects the full result list instead of a single message.
            if (hdn_searched_message_id.Value == "-99")
            {
                //this is to view all the results
                string filterString = hdn_filter_message_string.Value;
                // A non-empty Session["Filter"] replaces the hidden search string and is then
                // cleared; otherwise the string from an earlier request in the hidden field is
                // reused.
                if (!String.IsNullOrEmpty((string)Session["Filter"]))
                {
                    //this is for if the user clicks the view all click
                    filterString = hdn_filter_message_string.Value = Session["Filter"].ToString();
                    Session["Filter"] = "";
                }
                // With no term at all the method returns the empty table created at the top.
                if (!string.IsNullOrEmpty(filterString))
                {
                    // The unlimited call is made first only for its side effect of writing the
                    // maximum page number; the limited call supplies the rows shown.
                    LoadSearchShowAllRecord(filterString, false);
                    data = LoadSearchShowAllRecord(filterString, true);
                }
            }
            else
            {
                //this is to view a single record
                data = LoadSearchSingleRecord();
            }
            return data;
        }
        /// <summary>
        /// Returns completed messages: status 5 with no queue rows of their own kind left. limit
        /// true returns one page sorted by newest queue time, limit false returns every matching
        /// row for counting.
        /// </summary>
        private DataTable loadCompleted(bool limit)
        {
            string community_message_center_Queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            // Offset into the Completed list; page index 3 gives OFFSET 24.
            int y = (Convert.ToInt32(hdn_completed_messages_page.Value) * resultsPerPage);

            bool Email_included;
            string filter;
            string email_filter;
            LoadFilters(out Email_included, out filter, out email_filter);
            // The query below already has a WHERE clause, so the leading WHERE of each filter is
            // turned into AND to chain onto it.
            filter = filter.Replace("WHERE", "AND");
            email_filter = email_filter.Replace("WHERE", "AND");

            // Per message, log rows from the call and SMS logs are merged and grouped so MIN/MAX
            // give the first and last log times and MIN of SendDateTime gives the queue time. The
            // mq join with IS NULL keeps only messages that no longer have any non-email queue
            // row.
            string query = "" +
                "SELECT * FROM(" +
                "(SELECT m.AutoSequenceID, " +
                "m.MessageType, " +
                "m.Title, " +
                "m.ZENRETIXUser, " +
                "m.Message, " +
                "DATE_FORMAT(m.UpdateDate, '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(m.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                "m.MessageStatus " +
                "FROM " + community_message_center_messages + " m  " +
                "LEFT JOIN (SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_call_log + " UNION SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_sms_log + ") log  " +
                "ON log.Message_ID = m.AutoSequenceID " +
                "LEFT JOIN " + community_message_center_Queue + " q  " +
                "ON q.message_ID = m.AutoSequenceID AND q.MessageType != '" + MessageTypeEmail + "' " +
                "LEFT JOIN ( " +
                    "SELECT DISTINCT message_ID " +
                    "FROM " + community_message_center_Queue + " " +
                    "WHERE MessageType != '" + MessageTypeEmail + "'" +
                    ") mq ON m.AutoSequenceID = mq.message_ID " +
                "WHERE mq.message_ID IS NULL AND m.MessageStatus = '"+MessageStatus_Completed_ID+"' " + filter + " " +
                "GROUP BY m.AutoSequenceID " +
                ")";
            // The email half is only added when email is among the selected types or no type is
            // selected; it repeats the same shape over the email tables and fixes MessageType to
            // 5.
            if (Email_included)
            {
                query = query + "" +
                "UNION " +
                "(SELECT em.AutoSequenceID, " +
                "'" + MessageTypeEmail + "' AS MessageType, " +
                "em.Title, " +
                "em.ZENRETIXUser, " +
                "em.Message_body as Message, " +
                "DATE_FORMAT(em.UpdateDate,  '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(em.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                "em.MessageStatus " +
                "FROM " + community_message_center_email_messages + " em " +
                "LEFT JOIN ( " +
                    "SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_email_log + ") log " +
                "ON log.Message_ID = em.AutoSequenceID " +
                "LEFT JOIN " + community_message_center_Queue + " q " +
                "ON q.message_ID = em.AutoSequenceID AND q.MessageType = '" + MessageTypeEmail + "' " +
                "LEFT JOIN ( " +
                    "SELECT DISTINCT message_ID " +
                    "FROM " + community_message_center_Queue + " " +
                    "WHERE MessageType = '" + MessageTypeEmail + "'" +
                ") mq ON em.AutoSequenceID = mq.message_ID " +
                "WHERE em.ZENRETIXUserID != -1 AND mq.message_ID IS NULL AND em.MessageStatus = '"+MessageStatus_Completed_ID+"' " + email_filter + " " +
                "GROUP BY em.AutoSequenceID";
            }
            // The email branch leaves its own opening parenthesis unclosed, so two closing
            // parentheses are needed when it is present and one when it is not, before the derived
            // table is aliased b.
            if (Email_included)
            {
                query = query + ")) b ";
            }
            else
            {
                query = query + ") b ";
            }
            // Sorting and paging happen on the combined derived table so phone and email rows
            // interleave by date within one page.
            if (limit)
            {
                query = query + "ORDER BY STR_TO_DATE(QueuedDate, '%m/%d/%Y %h:%i %p') DESC, STR_TO_DATE(StartedDate, '%m/%d/%Y %h:%i %p') DESC " +
                    "LIMIT " + resultsPerPage.ToString() + " OFFSET " + y.ToString() + ";";
            }
            else
            {
                query = query + ";";
            }
            return DataAccess.RunSqlQuerywithDataTable(query);
        }
        /// <summary>
        /// Returns messages that have both log activity and remaining queue rows; for phone types
        /// the message must appear in the call log, not in the SMS log, and still in the queue.
        /// </summary>
        private DataTable loadActive(bool limit)
        {
            string community_message_center_Queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            int y = (Convert.ToInt32(hdn_active_messages_page.Value) * resultsPerPage);
            bool Email_included;
            string filter;
            string email_filter;
            LoadFilters(out Email_included, out filter, out email_filter);
            filter = filter.Replace("WHERE", "AND");
            email_filter = email_filter.Replace("WHERE", "AND");

            // mq.message_ID IS NOT NULL keeps only messages that still have non-email queue
            // entries, the opposite of loadCompleted.
            string query = "" +
                "SELECT * FROM (" +
                "(SELECT m.AutoSequenceID, " +
                "m.MessageType, " +
                "m.Title, " +
                "m.ZENRETIXUser, " +
                "m.Message, " +
                "DATE_FORMAT(m.UpdateDate, '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(m.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                "m.MessageStatus " +
                "FROM " + community_message_center_messages + " m  " +
                "LEFT JOIN (SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_call_log + " UNION SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_sms_log + ") log  " +
                "ON log.Message_ID = m.AutoSequenceID " +
                "LEFT JOIN " + community_message_center_Queue + " q  " +
                "ON q.message_ID = m.AutoSequenceID AND q.MessageType != '" + MessageTypeEmail + "' " +
                "LEFT JOIN ( " +
                    "SELECT DISTINCT message_ID " +
                    "FROM " + community_message_center_Queue + " " +
                    "WHERE MessageType != '" + MessageTypeEmail + "'" +
                    ") mq ON m.AutoSequenceID = mq.message_ID " +
                "WHERE mq.message_ID IS NOT NULL " +
                          "AND m.AutoSequenceID IN (SELECT message_ID FROM " + community_message_center_phone_call_log + ") " +
                          "AND m.AutoSequenceID NOT IN (SELECT message_ID FROM " + community_message_center_phone_sms_log + " ) " +
                          "AND m.AutoSequenceID IN (SELECT message_ID FROM " + community_message_center_Queue + ") " + filter + " " +
                "GROUP BY m.AutoSequenceID" +
                ") ";
            // Email counterpart: the message must have entries in both the email log and the
            // queue.
            if (Email_included)
            {
                query = query + "" +
                    "UNION " +
                    "(SELECT em.AutoSequenceID, " +
                    "'" + MessageTypeEmail + "' AS MessageType, " +
                    "em.Title, " +
                    "em.ZENRETIXUser, " +
                    "em.Message_body as Message, " +
                    "DATE_FORMAT(em.UpdateDate,  '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(em.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                    "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                    "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                    "em.MessageStatus " +
                    "FROM " + community_message_center_email_messages + " em " +
                    "LEFT JOIN ( " +
                        "SELECT AutoSequenceID, Message_ID, UpdateDate " +
                        "FROM " + community_message_center_email_log + ") log " +
                    "ON log.Message_ID = em.AutoSequenceID " +
                    "LEFT JOIN " + community_message_center_Queue + " q " +
                    "ON q.message_ID = em.AutoSequenceID AND q.MessageType = '" + MessageTypeEmail + "' " +
                    "LEFT JOIN ( " +
                        "SELECT DISTINCT message_ID " +
                        "FROM " + community_message_center_Queue + " " +
                        "WHERE MessageType = '" + MessageTypeEmail + "'" +
                    ") mq ON em.AutoSequenceID = mq.message_ID " +
                    "WHERE em.ZENRETIXUserID != -1 " +
                        "AND mq.message_ID IS NOT NULL " +
                        "AND em.AutoSequenceID IN (SELECT message_ID FROM " + community_message_center_email_log + ") " +
                        "AND em.AutoSequenceID IN (SELECT message_ID FROM " + community_message_center_Queue + " ) " + email_filter + " " +
                    "GROUP BY em.AutoSequenceID";
            }
            // Same parenthesis bookkeeping as loadCompleted: the open email branch needs the extra
            // closing parenthesis.
            if (Email_included)
            {
                query = query + ")) b ";
            }
            else
            {
                query = query + ") b ";
            }

            if (limit)
            {
                query = query + "ORDER BY STR_TO_DATE(QueuedDate, '%m/%d/%Y %h:%i %p') DESC, STR_TO_DATE(StartedDate, '%m/%d/%Y %h:%i %p') DESC " +
                    "LIMIT " + resultsPerPage.ToString() + " OFFSET " + y.ToString() + ";";
            }
            else
            {
                query = query + ";";
            }
            return DataAccess.RunSqlQuerywithDataTable(query);
        }
        /// <summary>
        /// Returns messages queued but not yet logged anywhere: present in the queue for their kind
        /// and absent from every log table.
        /// </summary>
        private DataTable loadScheduled(bool limit)
        {
            string community_message_center_Queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            int y = (Convert.ToInt32(hdn_scheduled_messages_page.Value) * resultsPerPage);
            bool Email_included;
            string filter;
            string email_filter;
            LoadFilters(out Email_included, out filter, out email_filter);
            filter = filter.Replace("WHERE", "AND");
            email_filter = email_filter.Replace("WHERE", "AND");
            
           
            // The NOT IN subqueries over both phone logs exclude anything already attempted; the
            // IN subquery restricts to messages with a non-email queue row.
            string query = "" +
                "SELECT * FROM (" +
                 "(SELECT m.AutoSequenceID, " +
                "m.MessageType, " +
                "m.Title, " +
                "m.ZENRETIXUser, " +
                "m.Message, " +
                "DATE_FORMAT(m.UpdateDate, '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(m.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                "m.MessageStatus " +
                "FROM " + community_message_center_messages + " m  " +
                "LEFT JOIN (SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_call_log + " UNION SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_sms_log + ") log  " +
                "ON log.Message_ID = m.AutoSequenceID " +
                "LEFT JOIN " + community_message_center_Queue + " q  " +
                "ON q.message_ID = m.AutoSequenceID AND q.MessageType != '" + MessageTypeEmail + "' " +
                "WHERE m.AutoSequenceID NOT IN (SELECT message_ID FROM " + community_message_center_phone_call_log + ") " +
                          "AND m.AutoSequenceID NOT IN (SELECT message_ID FROM " + community_message_center_phone_sms_log + " ) " +
                          "AND m.AutoSequenceID IN (SELECT message_ID FROM " + community_message_center_Queue + " WHERE MessageType != '" + MessageTypeEmail + "') " + filter + " " +
                "GROUP BY m.AutoSequenceID" +
                ") ";
            // Email counterpart: queued as type 5 and absent from the email log; rows whose email
            // user column equals -1 are left out.
            if (Email_included)
            {
                query = query + "" +
                    "UNION " +
                    "(SELECT em.AutoSequenceID, " +
                    "'" + MessageTypeEmail + "' AS MessageType, " +
                    "em.Title, " +
                    "em.ZENRETIXUser, " +
                    "em.Message_body as Message, " +
                    "DATE_FORMAT(em.UpdateDate,  '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(em.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                    "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                    "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                    "em.MessageStatus " +
                    "FROM " + community_message_center_email_messages + " em " +
                    "LEFT JOIN ( " +
                        "SELECT AutoSequenceID, Message_ID, UpdateDate " +
                        "FROM " + community_message_center_email_log + ") log " +
                    "ON log.Message_ID = em.AutoSequenceID " +
                    "LEFT JOIN " + community_message_center_Queue + " q " +
                    "ON q.message_ID = em.AutoSequenceID AND q.MessageType = '" + MessageTypeEmail + "' " +
                    "WHERE em.ZENRETIXUserID != -1 AND em.AutoSequenceID NOT IN (SELECT message_ID FROM " + community_message_center_email_log + ") " +
                          "AND em.AutoSequenceID IN (SELECT message_ID FROM " + community_message_center_Queue + " WHERE MessageType = '" + MessageTypeEmail + "') " + email_filter + " " +
                    "GROUP BY em.AutoSequenceID";
            }
             
            if (Email_included)
            {
                query = query + ")) b ";
            }
            else
            {
                query = query + ") b ";
            }

            if (limit)
            {
                query = query + "ORDER BY STR_TO_DATE(QueuedDate, '%m/%d/%Y %h:%i %p') DESC, STR_TO_DATE(StartedDate, '%m/%d/%Y %h:%i %p') DESC " +
                    "LIMIT " + resultsPerPage.ToString() + " OFFSET " + y.ToString() + ";";
            }
            else { query = query + ";"; }
            
            return DataAccess.RunSqlQuerywithDataTable(query);
        }
        /// <summary>
        /// Returns messages whose status is 6, applied on the combined table b rather than inside
        /// each branch; limit true also shows the list header and filters and marks Stopped as the
        /// active panel.
        /// </summary>
        private DataTable LoadStopped(bool limit)
        {
            string community_message_center_Queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            bool Email_included;
            string filter;
            string email_filter;
            // Filters keep their leading WHERE here because in this query they follow the join
            // clause directly, with no WHERE of the query's own to chain onto.
            LoadFilters(out Email_included, out filter, out email_filter);

            int y = (Convert.ToInt32(hdn_stopped_messages_page.Value) * resultsPerPage);
            // Unlike the earlier loaders, each branch closes its own parenthesis, so a single ")
            // b" closes the outer FROM whether or not the email branch is present.
            string query = "" +
                "SELECT * FROM (" +
                "(SELECT m.AutoSequenceID, " +
                "m.MessageType, " +
                "m.Title, " +
                "m.ZENRETIXUser, " +
                "m.Message, " +
                "DATE_FORMAT(m.UpdateDate, '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(m.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                "m.MessageStatus " +
                "FROM " + community_message_center_messages + " m  " +
                "LEFT JOIN (SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_call_log + " UNION SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_sms_log + ") log  " +
                "ON log.Message_ID = m.AutoSequenceID " +
                "LEFT JOIN " + community_message_center_Queue + " q  " +
                "ON q.message_ID = m.AutoSequenceID AND q.MessageType != '" + MessageTypeEmail + "'" +
                " " + filter + " " +
                "GROUP BY m.AutoSequenceID " +
                ") ";
            if (Email_included)
            {
                query = query + "" +
                    "UNION " +
                    "(SELECT em.AutoSequenceID, " +
                    "'" + MessageTypeEmail + "' AS MessageType, " +
                    "em.Title, " +
                    "em.ZENRETIXUser, " +
                    "em.Message_body as Message, " +
                    "DATE_FORMAT(em.UpdateDate,  '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(em.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                    "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                    "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                    "em.MessageStatus " +
                    "FROM " + community_message_center_email_messages + " em " +
                    "LEFT JOIN ( " +
                        "SELECT AutoSequenceID, Message_ID, UpdateDate " +
                        "FROM " + community_message_center_email_log + ") log " +
                    "ON log.Message_ID = em.AutoSequenceID " +
                    "LEFT JOIN " + community_message_center_Queue + " q " +
                    "ON q.message_ID = em.AutoSequenceID AND q.MessageType = '" + MessageTypeEmail + "'" +
                    " " + email_filter + " " +
                    "GROUP BY em.AutoSequenceID " +
                 ") ";
            }
            // The status condition is added on the outer table in both cases; only the paged
            // variant sorts and applies LIMIT/OFFSET.
            if (limit)
            {
                query = query + ") b WHERE MessageStatus = " + MessageStatus_Stopped_ID + " ORDER BY STR_TO_DATE(QueuedDate, '%m/%d/%Y %h:%i %p') DESC, STR_TO_DATE(StartedDate, '%m/%d/%Y %h:%i %p') DESC" +
                    " LIMIT " + resultsPerPage.ToString() + " OFFSET " + y.ToString() + ";";
            }
            else
            {
                query = query + ") b WHERE MessageStatus = " + MessageStatus_Stopped_ID + ";";
            }

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);

            // Only the paged call, made when the panel is displayed, changes visible state; the
            // unlimited call used for counting leaves the UI alone.
            if (limit)
            {
                pnl_Messages_header.Style.Add("display", "block");
                div_filters_wrapper.Style.Add("display", "block");
                hdn_active_panel.Value = "Stopped";
            }

            return dt;
        }
        /// <summary>
        /// Returns messages in any of the three attempt statuses; is_include_filter false skips
        /// LoadFilters so every in-progress message of both kinds is returned, which
        /// CheckIfMessageNeedStatusUpdate relies on.
        /// </summary>
        private DataTable LoadInProgress(bool limit, bool is_include_filter)
        {
            string community_message_center_Queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";


            string filter = "";
            string email_filter = "";
            // Defaults apply only when filters are skipped: empty SQL fragments and email
            // included.
            bool Email_included = true;
            if (is_include_filter)
            {
                LoadFilters(out Email_included, out filter, out email_filter);
            }
               
            // The in-progress page index is read even when limit is false; Page_Load sets it to
            // "0" before the first call for that reason.
            int y = (Convert.ToInt32(hdn_in_progress_messages_page.Value) * resultsPerPage);
            // Same two-branch shape as LoadStopped, with filter fragments following the join
            // directly and keeping their WHERE.
            string query = "" +
                "SELECT * FROM (" +
                "(SELECT m.AutoSequenceID, " +
                "m.MessageType, " +
                "m.Title, " +
                "m.ZENRETIXUser, " +
                "m.Message, " +
                "DATE_FORMAT(m.UpdateDate, '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(m.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                "m.MessageStatus " +
                "FROM " + community_message_center_messages + " m  " +
                "LEFT JOIN (SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_call_log + " UNION SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_sms_log + ") log  " +
                "ON log.Message_ID = m.AutoSequenceID " +
                "LEFT JOIN " + community_message_center_Queue + " q  " +
                "ON q.message_ID = m.AutoSequenceID AND q.MessageType != '" + MessageTypeEmail + "'" +
                " " + filter + " " +
                "GROUP BY m.AutoSequenceID " +
                ") ";
            if (Email_included)
            {
                query = query + "" +
                    "UNION " +
                    "(SELECT em.AutoSequenceID, " +
                    "'" + MessageTypeEmail + "' AS MessageType, " +
                    "em.Title, " +
                    "em.ZENRETIXUser, " +
                    "em.Message_body as Message, " +
                    "DATE_FORMAT(em.UpdateDate,  '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(em.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                    "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                    "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                    "em.MessageStatus " +
                    "FROM " + community_message_center_email_messages + " em " +
                    "LEFT JOIN ( " +
                        "SELECT AutoSequenceID, Message_ID, UpdateDate " +
                        "FROM " + community_message_center_email_log + ") log " +
                    "ON log.Message_ID = em.AutoSequenceID " +
                    "LEFT JOIN " + community_message_center_Queue + " q " +
                    "ON q.message_ID = em.AutoSequenceID AND q.MessageType = '" + MessageTypeEmail + "'" +
                    " " + email_filter + " " +
                    "GROUP BY em.AutoSequenceID " +
                 ") ";
            }
            // Statuses 2, 3 and 4 are the first, second and third send attempts, all shown as In
            // progress.
            if (limit)
            {
                query = query + ") b WHERE MessageStatus IN ("+ MessageStatus_1st_Attempt_ID + ", "+ MessageStatus_2nd_Attempt_ID + ", "+ MessageStatus_3rd_Attempt_ID +") ORDER BY STR_TO_DATE(QueuedDate, '%m/%d/%Y %h:%i %p') DESC, STR_TO_DATE(StartedDate, '%m/%d/%Y %h:%i %p') DESC" +
                    " LIMIT " + resultsPerPage.ToString() + " OFFSET " + y.ToString() + ";";
            }
            else
            {
                query = query + ") b WHERE MessageStatus IN (" + MessageStatus_1st_Attempt_ID + ", " + MessageStatus_2nd_Attempt_ID + ", " + MessageStatus_3rd_Attempt_ID + ");";
            }

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);

            // As in LoadStopped, only the displayed, paged call touches the header, the filter
            // wrapper and the active-panel field.
            if (limit)
            {
                pnl_Messages_header.Style.Add("display", "block");
                div_filters_wrapper.Style.Add("display", "block");
                hdn_active_panel.Value = "In progress";
            }

            return dt;
        }
        /// <summary>
        /// Wrapper used by the All panel: limit true binds the page itself, limit false records the
        /// total for GetMessageCounts; both refresh the hidden All count.
        /// </summary>
        protected DataTable loadMessages(bool limit)
        {
            // Offset for the All list; page index 1 gives OFFSET 8.
            int y = (Convert.ToInt32(hdn_all_messages_page.Value) * resultsPerPage);
            DataTable data = loadMessagesDT(limit, y);
            
            // Binding here duplicates what LoadCompleteMessageData does afterwards with the
            // returned table; the final binding wins.
            if (limit)
            {
                rpt_messages.DataSource = data;
                rpt_messages.DataBind();
                update_panel_messages.Update();
            }
            else
            {
                // Stores the filtered total, so GetMessageCounts compares like with like only
                // while the same filters are selected.
                total_message_count = data.Rows.Count;
            }

            //Keep track of data when filters are being applied.
            DataTable allMessageMessages = loadMessagesDT(false, y);
            // The offset argument is ignored when limit is false, so this is the full filtered row
            // count.
            hdn_all_message_count.Value = allMessageMessages.Rows.Count.ToString();


            return data;
        }
        /// <summary>
        /// Builds the All list from both message tables without any status condition; the offset is
        /// used only when limit is true. It also sets the empty-state panel from its own result.
        /// </summary>
        public DataTable loadMessagesDT(bool limit, int offset)
        {
            string community_message_center_Queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            bool Email_included;
            string filter;
            string email_filter;
            LoadFilters(out Email_included, out filter, out email_filter);
            // Only the email fragment is converted, because the email branch below already has its
            // own WHERE; the phone fragment follows the join clause and keeps its WHERE.
            email_filter = email_filter.Replace("WHERE", "AND");
            // Per message, the call and SMS log rows are merged to derive first and last log
            // times, and the earliest non-email queue time becomes QueuedDate and QueuedTime.
            string query = "" +
                "SELECT * FROM (" +
                "(SELECT m.AutoSequenceID, " +
                "m.MessageType, " +
                "m.Title, " +
                "m.ZENRETIXUser, " +
                "m.Message, " +
                "DATE_FORMAT(m.UpdateDate, '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(m.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                "m.MessageStatus " +
                "FROM " + community_message_center_messages + " m  " +
                "LEFT JOIN (SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_call_log + " UNION SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_sms_log + ") log  " +
                "ON log.Message_ID = m.AutoSequenceID " +
                "LEFT JOIN " + community_message_center_Queue + " q  " +
                "ON q.message_ID = m.AutoSequenceID AND q.MessageType != '" + MessageTypeEmail + "'" +
                " " + filter + " " +
                "GROUP BY m.AutoSequenceID) ";
            // The email queue join is narrowed to rows with a positive user ID, and the WHERE
            // drops rows whose email user column is -1 or whose ID is not positive.
            if (Email_included)
            {
                query = query + "" +
                    "UNION " +
                    "(SELECT em.AutoSequenceID, " +
                    "'" + MessageTypeEmail + "' AS MessageType, " +
                    "em.Title, " +
                    "em.ZENRETIXUser, " +
                    "em.Message_body as Message, " +
                    "DATE_FORMAT(em.UpdateDate,  '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(em.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                    "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                    "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                    "em.MessageStatus " +
                    "FROM " + community_message_center_email_messages + " em " +
                    "LEFT JOIN ( " +
                        "SELECT AutoSequenceID, Message_ID, UpdateDate " +
                        "FROM " + community_message_center_email_log + ") log " +
                    "ON log.Message_ID = em.AutoSequenceID " +
                    "LEFT JOIN " + community_message_center_Queue + " q " +
                    "ON q.message_ID = em.AutoSequenceID AND q.MessageType = '" + MessageTypeEmail + "' AND q.UserAutoSequenceID > 0 WHERE em.ZENRETIXUserID != -1 " + 
                    "AND em.AutoSequenceID > 0 " + email_filter +
                    "GROUP BY em.AutoSequenceID) ";
            }
            // Without limit the derived table is returned unsorted, which is enough for counting
            // rows.
            if (limit)
            {
                query = query + ") b ORDER BY STR_TO_DATE(QueuedDate, '%m/%d/%Y %h:%i %p') DESC, STR_TO_DATE(StartedDate, '%m/%d/%Y %h:%i %p') DESC " +
                    "LIMIT " + resultsPerPage.ToString() + " OFFSET " + offset.ToString() + ";";
            }
            else
            {
                query = query + ") b;";
            }
            DataTable data = DataAccess.RunSqlQuerywithDataTable(query);
            // Sets the "lonely log" empty state; callers that bind a different table call
            // SetNoDataText again afterwards.
            SetNoDataText(ref data, "Just a lonely log here.", "Once you start sending messages, this is where they will appear.");
            return data;
        }
        /// <summary>
        /// Returns every message whose text or title contains the search term, email rows also
        /// matching on subject, and turns on the Searched breadcrumb; limit false additionally
        /// writes the maximum page number.
        /// </summary>
        private DataTable LoadSearchShowAllRecord(string filterString, bool limit)
        {
            string community_message_center_Queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            // Offset into the search results; this index is not reset by LoadFilterChange.
            int y = (Convert.ToInt32(hdn_searched_messages_page.Value) * resultsPerPage);
            // The term is passed through MySqlHelper.EscapeString before being placed inside the
            // LIKE patterns, so quotes in the term do not end the string literal.
            string sqlFilterString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(filterString);
            // Log and queue times are pre-aggregated per message inside the joined subqueries, so
            // no outer GROUP BY is needed; results are ordered by MessageType only, grouping email
            // (5) after the other types.
            string query = "" +
            "SELECT a.MessageType, '' AS imageData, a.AutoSequenceID, a.Title, a.Title, a.ZENRETIXUser, a.Message, a.CreatedDate, a.CreatedTime, a.StartedDate, a.CompletedDate, a.CompletedTime, a.QueuedDate, a.QueuedTime, a.MessageStatus FROM " +
            "(SELECT em.AutoSequenceID, " +
            "'" + MessageTypeEmail + "' AS MessageType, " +
            "em.Title, " +
            "em.ZENRETIXUser, " +
            "em.Message_body as Message, " +
            "DATE_FORMAT(em.UpdateDate, '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(em.UpdateDate, '%h:%i %p') AS CreatedTime, " +
            "DATE_FORMAT(log.OldestUpdateDate, '%m/%d/%Y %h:%i %p') AS StartedDate, " +
            "DATE_FORMAT(log.NewestUpdateDate, '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(log.NewestUpdateDate, '%I:%i %p') AS CompletedTime, " +
            "DATE_FORMAT(q.SendDateTime, '%m/%d/%Y') AS QueuedDate, " +
            "DATE_FORMAT(q.SendDateTime, '%I:%i %p') AS QueuedTime, " +
            "em.MessageStatus " +
            "FROM " + community_message_center_email_messages + " em " +
            "LEFT JOIN (SELECT Message_ID, MIN(UpdateDate) AS OldestUpdateDate, MAX(UpdateDate) AS NewestUpdateDate FROM " + community_message_center_email_log + " GROUP BY Message_ID) log " +
            "ON log.Message_ID = em.AutoSequenceID " +
            "LEFT JOIN (SELECT message_ID, MIN(SendDateTime) AS SendDateTime, MessageType FROM " + community_message_center_Queue + " WHERE MessageType = '" + MessageTypeEmail + "' GROUP BY message_ID) q " +
            "ON q.message_ID = em.AutoSequenceID AND q.MessageType = '" + MessageTypeEmail + "' " +
            "WHERE Message_body LIKE '%" + sqlFilterString + "%' OR Subject LIKE '%" + sqlFilterString + "%' OR Title LIKE '%" + sqlFilterString + "%' " +
            "UNION " +
                    "SELECT m.AutoSequenceID, " +
                    "m.MessageType, " +
                    "m.Title, " +
                    "m.ZENRETIXUser, " +
                    "m.Message, " +
                    "DATE_FORMAT(m.UpdateDate, '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(m.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                    "DATE_FORMAT(log.OldestUpdateDate, '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                    "DATE_FORMAT(log.NewestUpdateDate, '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(log.NewestUpdateDate, '%I:%i %p') AS CompletedTime, " +
                    "DATE_FORMAT(q.SendDateTime, '%m/%d/%Y') AS QueuedDate, " +
                    "DATE_FORMAT(q.SendDateTime, '%I:%i %p') AS QueuedTime, " +
                    "m.MessageStatus " +
                    "FROM " + community_message_center_messages + " m  " +
                    "LEFT JOIN (" +
                        "SELECT Message_ID, MIN(UpdateDate) AS OldestUpdateDate,  MAX(UpdateDate) AS NewestUpdateDate " +
                        " FROM (" +
                        "SELECT AutoSequenceID,  Message_ID,  UpdateDate " +
                        " FROM " + community_message_center_phone_call_log +
                        " UNION SELECT AutoSequenceID,  Message_ID,  UpdateDate " +
                        " FROM " + community_message_center_phone_sms_log + ") AS combined_log" +
                        " GROUP BY Message_ID ) log " +
                    "ON log.Message_ID = m.AutoSequenceID " +
                    "LEFT JOIN (SELECT message_ID, MIN(SendDateTime) AS SendDateTime, MessageType FROM  " + community_message_center_Queue + " WHERE MessageType != '" + MessageTypeEmail + "' GROUP BY message_ID) q " +
                    "ON q.message_ID = m.AutoSequenceID AND q.MessageType != '" + MessageTypeEmail + "' " +
                    "WHERE Message LIKE '%" + sqlFilterString + "%' OR Title LIKE '%" + sqlFilterString + "%'" +
                    ") a ORDER BY (MessageType) " +
                    "";
            // Only paging is appended; the ORDER BY is already part of the query.
            if (limit)
            {
                query = query + "LIMIT " + resultsPerPage.ToString() + " OFFSET " + y.ToString() + ";";
            }
            else { query = query + ";"; }



            DataTable data = DataAccess.RunSqlQuerywithDataTable(query);

            // Shows the applied-filters area with the search breadcrumb and tightens the header
            // margin to make room for it.
            applied_filters_wrapper.Style.Add("display", "block");
            div_page_header_wrapper.Style.Add("margin-bottom", "12px");
            filters_applied_searched.Visible = true;
            applied_filter_searched.Visible = true;

            // The term is HTML-encoded before going into the label, because it came from user
            // input.
            lbl_applied_filter_searched.Text = "Results for '" + HttpUtility.HtmlEncode(filterString) + "'";
            SetNoDataText(ref data, "We’re drawing a blank.", "Please adjust your filters to view messages.");

            // Rounds up to whole pages and never shows fewer than one: 0 rows gives 1, 9 rows
            // gives 9 / 8 = 1.125 and then 2.
            double pageNumberMaxValue = Math.Ceiling(Math.Round(Convert.ToDouble(data.Rows.Count) / (double)resultsPerPage, 2));
            if (pageNumberMaxValue <= 0) { pageNumberMaxValue = 1; }
            if (!limit)
            {
                lbl_page_number_max.Text = pageNumberMaxValue.ToString();
            }

            pnl_Messages_header.Style.Add("display", "block");
            div_filters_wrapper.Style.Add("display", "block");
            // Marks the panel so later reloads through LoadCompleteMessageData come back to the
            // search results.
            hdn_active_panel.Value = "Searched";

            update_panel_messages.Update();




            return data;
        }
        /// <summary>
        /// Loads the single message picked from the search suggestions, from the email table when
        /// its type is 5 and from the shared table otherwise.
        /// </summary>
        private DataTable LoadSearchSingleRecord()
        {

            string hdn_searched_message_type_value = hdn_searched_message_type.Value;
            // ToSqlNumber turns the hidden ID into a plain integer string, so a non-numeric value
            // becomes "0" and matches no message.
            string hdn_searched_message_id_value = ToSqlNumber(hdn_searched_message_id.Value);

            string community_message_center_Queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            string query = "";
            // Type values other than "5", including an empty one, take the non-email query.
            if (hdn_searched_message_type_value != MessageTypeEmail.ToString())
            {
                query = "SELECT m.AutoSequenceID, m.MessageType, m.Title, m.ZENRETIXUser, m.Message, DATE_FORMAT(m.UpdateDate, '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(m.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                    "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                    "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                    "m.MessageStatus " +
                "FROM " + community_message_center_messages + " m  " +
                "LEFT JOIN (SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_call_log + " UNION SELECT AutoSequenceID, Message_ID, UpdateDate FROM " + community_message_center_phone_sms_log + ") log  " +
                "ON log.Message_ID = m.AutoSequenceID " +
                "LEFT JOIN " + community_message_center_Queue + " q  " +
                "ON q.message_ID = m.AutoSequenceID AND q.MessageType != '" + MessageTypeEmail + "' " +
                "WHERE m.AutoSequenceID = " + hdn_searched_message_id_value + ";";
            } else {
                query = "SELECT em.AutoSequenceID, '" + MessageTypeEmail + "' AS MessageType, em.Title, em.ZENRETIXUser, em.Message_body as Message, " +
                    "DATE_FORMAT(em.UpdateDate,  '%m/%d/%Y') AS CreatedDate, DATE_FORMAT(em.UpdateDate, '%h:%i %p') AS CreatedTime, " +
                    "DATE_FORMAT(MIN(log.UpdateDate), '%m/%d/%Y %h:%i %p') AS StartedDate, " +
                    "DATE_FORMAT(MAX(log.UpdateDate), '%m/%d/%Y') AS CompletedDate, DATE_FORMAT(MAX(log.UpdateDate), '%I:%i %p') AS CompletedTime, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%m/%d/%Y') AS QueuedDate, " +
                    "DATE_FORMAT(MIN(q.SendDateTime), '%I:%i %p') AS QueuedTime, " +
                    "em.MessageStatus " +
                    "FROM " + community_message_center_email_messages + " em " +
                    "LEFT JOIN ( " +
                        "SELECT AutoSequenceID, Message_ID, UpdateDate " +
                        "FROM " + community_message_center_email_log + ") log " +
                    "ON log.Message_ID = em.AutoSequenceID " +
                    "LEFT JOIN " + community_message_center_Queue + " q " +
                    "ON q.message_ID = em.AutoSequenceID AND q.MessageType = '" + MessageTypeEmail + "' " +
                    "WHERE em.AutoSequenceID = " + hdn_searched_message_id_value + ";";
            }
            // Aggregates without GROUP BY work here because the WHERE pins a single message ID.
            DataTable data = DataAccess.RunSqlQuerywithDataTable(query);

            applied_filters_wrapper.Style.Add("display", "block");
            div_page_header_wrapper.Style.Add("margin-bottom", "12px");
            filters_applied_searched.Visible = true;
            applied_filter_searched.Visible = true;
            // The breadcrumb uses the first row's title, HTML-encoded, so the query is expected to
            // return at least one row.
            lbl_applied_filter_searched.Text = "Result for '" + HttpUtility.HtmlEncode(data.Rows[0]["Title"].ToString()) + "'";
            

            SetNoDataText(ref data, "We’re drawing a blank.", "Please adjust your filters to view messages.");
            
            // With one or zero rows the max page is always 1.
            double pageNumberMaxValue = Math.Ceiling(Math.Round(Convert.ToDouble(data.Rows.Count) / (double)resultsPerPage, 2));
            if (pageNumberMaxValue <= 0){ pageNumberMaxValue = 1;}
            lbl_page_number_max.Text = pageNumberMaxValue.ToString();

            hdn_active_panel.Value = "Searched";

            update_panel_messages.Update();
            return data;
        }
        /// <summary>
        /// Opens the details of the row whose hidden message ID equals message_id by registering a
        /// client call with that row's element ID.
        /// </summary>
        private void ShowMessageDetails(string message_id)
        {
            foreach (RepeaterItem rpt_messages_item in rpt_messages.Items)
            {
                HtmlGenericControl myDiv = rpt_messages_item.FindControl("message_row") as HtmlGenericControl;
                System.Web.UI.WebControls.HiddenField hdn_MessageID = rpt_messages_item.FindControl("hdn_MessageID") as System.Web.UI.WebControls.HiddenField;
                if (myDiv != null && hdn_MessageID != null && hdn_MessageID.Value == message_id)
                {
                    // Every match registers under the same key, and ScriptManager keeps only the
                    // first registration for a given type and key.
                    ScriptManager.RegisterStartupScript(this, GetType(), "showMessageFields", "showSpecificMessageFields('" + myDiv.ClientID + "');", true);
                }
            }
        }
        /// <summary>
        /// Fills one message row: type icon, recipient counts and percentages, status label and
        /// colours, the row menu and the two progress bars, plus a polling script while the message
        /// is still sending today.
        /// </summary>
        protected void rpt_messages_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items have no data controls, so only item and
            // alternating-item rows are processed.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                System.Web.UI.WebControls.HiddenField hdn_MessageType = e.Item.FindControl("hdn_MessageType") as System.Web.UI.WebControls.HiddenField;
                System.Web.UI.WebControls.Image img_data = e.Item.FindControl("img_MessageAvatar_data") as System.Web.UI.WebControls.Image;
                System.Web.UI.WebControls.HiddenField hdn_MessageID = e.Item.FindControl("hdn_MessageID") as System.Web.UI.WebControls.HiddenField;
                Material_ProgressBar progress1 = (Material_ProgressBar)e.Item.FindControl("progress1");
                Material_ProgressBar progress2 = (Material_ProgressBar)e.Item.FindControl("progress2");
                System.Web.UI.WebControls.Label lbl_status_date = e.Item.FindControl("lbl_status_date") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_status_time = e.Item.FindControl("lbl_status_time") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_date_to_send = e.Item.FindControl("lbl_date_to_send") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_time_to_send = e.Item.FindControl("lbl_time_to_send") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_status_data = e.Item.FindControl("lbl_status_data") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_status_data_id = e.Item.FindControl("lbl_status_data_id") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_successful_percent_data = e.Item.FindControl("lbl_successful_percent_data") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_successful_contacts_count_data = e.Item.FindControl("lbl_successful_contacts_count_data") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_total_recipients_data = e.Item.FindControl("lbl_total_recipients_data") as System.Web.UI.WebControls.Label;
                HtmlGenericControl div_successful_recipients = e.Item.FindControl("div_successful_recipients") as HtmlGenericControl;
                HtmlGenericControl div_failed_recipients = e.Item.FindControl("div_failed_recipients") as HtmlGenericControl;
                System.Web.UI.WebControls.Label lbl_failed_percent_data = e.Item.FindControl("lbl_failed_percent_data") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_failed_contacts_count_data = e.Item.FindControl("lbl_failed_contacts_count_data") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Image img_gray_dot = e.Item.FindControl("img_gray_dot") as System.Web.UI.WebControls.Image;
                System.Web.UI.WebControls.Label lbl_in_progress = e.Item.FindControl("lbl_in_progress") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_in_progress_data = e.Item.FindControl("lbl_in_progress_data") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lbl_in_progress_percent_data = e.Item.FindControl("lbl_in_progress_percent_data") as System.Web.UI.WebControls.Label;
                System.Web.UI.HtmlControls.HtmlImage img_current_state = e.Item.FindControl("img_current_state") as System.Web.UI.HtmlControls.HtmlImage;
                System.Web.UI.WebControls.Label lbl_current_state = e.Item.FindControl("lbl_current_state") as System.Web.UI.WebControls.Label;
                System.Web.UI.HtmlControls.HtmlGenericControl div_current_state = e.Item.FindControl("div_current_state") as System.Web.UI.HtmlControls.HtmlGenericControl;

                RadToolTip rtt_num_failed_to_send = e.Item.FindControl("rtt_num_failed_to_send") as RadToolTip;
                System.Web.UI.WebControls.Label lbl_num_failed_to_send = e.Item.FindControl("lbl_num_failed_to_send") as System.Web.UI.WebControls.Label;

                System.Web.UI.WebControls.Label lbl_scheduled = e.Item.FindControl("lbl_scheduled") as System.Web.UI.WebControls.Label;

                // The message ID is stored as an attribute on the status label so client script
                // can find the message from that element.
                lbl_status_data.Attributes.Add("MessageID", hdn_MessageID.Value);

                // The failure tooltip starts hidden and is shown only for completed messages with
                // failures.
                rtt_num_failed_to_send.Visible = false;
                bool show_green_dot = false;

                // Types 3 and 4 share the recording icon; an unknown type leaves the image URL as
                // the template set it.
                switch (hdn_MessageType.Value.ToString())
                {
                    case "1" /*text*/:
                        img_data.ImageUrl = "ZENRETIX_Styles/material_ui/sms.svg";
                        break;
                    case "2" /*text_to_voice*/:
                        img_data.ImageUrl = "ZENRETIX_Styles/material_ui/text-to-voice.svg";
                        break;
                    case "3" /*prertorded_message*/:
                        img_data.ImageUrl = "ZENRETIX_Styles/material_ui/phone_recording.svg";
                        break;
                    case "4" /*prertorded_message*/:
                        img_data.ImageUrl = "ZENRETIX_Styles/material_ui/phone_recording.svg";
                        break;
                    case "5" /*Email*/:
                        img_data.ImageUrl = "ZENRETIX_Styles/material_ui/mail.svg";

                        break;
                }
                //get the numbers from the database
                string sent, total, success, failed, status,totalMessagesQueued, totalMessagesStillInQueue;
                // Counts come back as strings; the comparisons below test them against "0" as
                // text.
                getMessageNumbers(hdn_MessageID.Value, hdn_MessageType.Value, out sent, out total, out success, out failed, out status,out totalMessagesQueued, out totalMessagesStillInQueue);

                //calculate the progress bar data values
                int intc_percentSuccess;
                int intc_percentFailed;
                int total_Percent;
                int messages_left;
                // The guard checks total, while the divisions use totalMessagesQueued as the
                // denominator.
                if (total != "0")
                {              
                    // Percentages are rounded to the nearest whole number: 6 successes and 2
                    // failures out of 10 queued give 60% and 20%, so total_Percent is 80 and
                    // messages_left is 10 - 6 - 2 = 2.
                    intc_percentSuccess = Convert.ToInt32((Convert.ToDouble(success) / Convert.ToDouble(totalMessagesQueued)) * 100);
                    intc_percentFailed = Convert.ToInt32((Convert.ToDouble(failed) / Convert.ToDouble(totalMessagesQueued)) * 100);
                    total_Percent = intc_percentSuccess + intc_percentFailed;
                    messages_left = Convert.ToInt32(totalMessagesQueued) - Convert.ToInt32(success) - Convert.ToInt32(failed);
                }
                else
                {                 
                    intc_percentSuccess = 0;
                    intc_percentFailed = 0;       
                    total_Percent = intc_percentSuccess + intc_percentFailed;
                    messages_left = 0;
                }

                lbl_successful_contacts_count_data.Text = success;
                lbl_failed_contacts_count_data.Text = failed;
                lbl_successful_percent_data.Text = intc_percentSuccess.ToString() + "%";
                lbl_failed_percent_data.Text = intc_percentFailed.ToString() + "%";
                lbl_total_recipients_data.Text = totalMessagesQueued;
                lbl_in_progress_data.Text = totalMessagesStillInQueue;

                // With no successes the delivered key loses its click handler and keeps only the
                // base class, so there is no empty recipient list to open.
                if (success == "0")
                {
                    div_successful_recipients.Attributes.Remove("onclick");
                    div_successful_recipients.Attributes["class"] = "progress_bar_key_delivered";

                }
                // Same treatment for the failed key when nothing failed.
                if (failed == "0")
                {
                    div_failed_recipients.Attributes.Remove("onclick");
                    div_failed_recipients.Attributes["class"] = "progress_bar_key_failed";
                }
                // The remainder of 100 is shown only while something is still queued: with the
                // numbers above the in-progress key reads 20%.
                if (totalMessagesStillInQueue == "0")
                {
                    lbl_in_progress_percent_data.Text = "0%";
                }
                else
                {
                    lbl_in_progress_percent_data.Text = (100-total_Percent).ToString() + "%";
                }
             
                // show_green_dot means the message had at least one failure, which selects the
                // completed-with-failures icon below.
                if (intc_percentFailed > 0)
                {
                    show_green_dot = true;
                }

                // Default bar style is Base; the status switch changes it to InProgress or
                // Stopped.
                int progress_bar_precentage = progress1.Base;
                System.Web.UI.WebControls.Panel pnl_dots = e.Item.FindControl("pnl_dots") as System.Web.UI.WebControls.Panel;  // These are the three options
                Material_UI_Controls.Material_Menu ddl_dots = e.Item.FindControl("ddl_dots") as Material_UI_Controls.Material_Menu;
                // The menu carries the message ID and type as attributes, which
                // ddl_dots_MenuChange reads back on selection.
                ddl_dots.Attributes.Add("RequestPage", "Messages");
                ddl_dots.Attributes.Add("MessageAutoSequenceID", hdn_MessageID.Value);
                ddl_dots.Attributes.Add("MessageType", hdn_MessageType.Value);
                ddl_dots.AddItem("View message", "v", "ZENRETIX_Styles/material_ui/mail.svg"); 
                ddl_dots.AddItem("Clone", "c", "ZENRETIX_Styles/material_ui/clone_logo_blue.svg");

                // The numeric status is read from the label's text, so it must contain a number
                // between 1 and 6 for a case to match.
                int current_status = Convert.ToInt16(lbl_status_data_id.Text);
                // Default scheduled-label text; only the Scheduled case overrides it.
                lbl_scheduled.Text = "Sent";
                switch (current_status)
                {
                    // Scheduled rows show their planned send date and time as the status date and
                    // are the only ones offered Delete.
                    case MessageStatus_Scheduled_ID:
                        lbl_status_data.Text = lbl_scheduled.Text = "Scheduled";
                        img_current_state.Src = "ZENRETIX_Styles/material_ui/scheduled_gray.svg";
                        lbl_current_state.Text = "Scheduled";
                        lbl_status_date.Text = lbl_date_to_send.Text;
                        lbl_status_time.Text = lbl_time_to_send.Text;
                        div_current_state.Attributes["style"] = "background: var(--zenretix_Gray_opacity_010, #C1C5C81A);";
                        ddl_dots.AddItem("Delete", "d", "ZENRETIX_Styles/material_ui/delete_blue_24px.svg");
                        break;
                    // The three attempt statuses share one display and are offered Stop Sending
                    // instead of Delete.
                    case MessageStatus_1st_Attempt_ID:
                    case MessageStatus_2nd_Attempt_ID:
                    case MessageStatus_3rd_Attempt_ID:
                        lbl_status_data.Text = "In progress";
                        img_current_state.Src = "ZENRETIX_Styles/material_ui/in_progress_round_arrows_gray.svg";
                        lbl_current_state.Text = "In progress";
                        div_current_state.Attributes["style"] = "background: var(--zenretix-icon-button-glow, #EFF3FF);";
                        ddl_dots.AddItem("Stop Sending", "st", "ZENRETIX_Styles/material_ui/stop_sending_blue.svg");
                        progress_bar_precentage = progress1.InProgress;
                        break;
                    case MessageStatus_Completed_ID:
                        lbl_status_data.Text = "Completed";
                        if (show_green_dot)
                        {
                            img_current_state.Src = "ZENRETIX_Styles/material_ui/checkmark_completed_box_w_fails_green.svg";
                            rtt_num_failed_to_send.Visible = true;
                            lbl_num_failed_to_send.Text = failed + " failed to send";
                            div_current_state.Style["gap"] = "3px";
                        }
                        else
                        {
                            img_current_state.Src = "ZENRETIX_Styles/material_ui/checkmark_completed_box_green.svg";
                        }
                        lbl_current_state.Text = "Completed";
                        // Appends to any inline style already present rather than replacing it, so
                        // the gap set just above for rows with failures is kept.
                        div_current_state.Attributes["style"] += "background: var(--zenretix_Green_opacity_010, #6DBE4B1A);";
                        break;
                    // Stopped rows relabel the in-progress key as Stopped and show how many
                    // recipients were never reached, for example 2 in the numbers traced above.
                    case MessageStatus_Stopped_ID:
                        lbl_status_data.Text = "Stopped";
                        img_current_state.Src = "ZENRETIX_Styles/material_ui/stopped_red.svg";
                        lbl_current_state.Text = "Stopped";
                        lbl_in_progress.Text = "Stopped";
                        lbl_in_progress_data.Text = messages_left.ToString();
                        img_gray_dot.ImageUrl = "ZENRETIX_Styles/material_ui/dot_pink.svg";
                        div_current_state.Attributes["style"] = "background: var(--zenretix_Red_opacity_010, #EA43351A);";
                        progress_bar_precentage = progress1.Stopped;
                        break;
                }

                // Both bars get the same style and values; they are two renderings of one message.
                progress1.SmallProgressbar = (short)progress_bar_precentage;
                progress2.SmallProgressbar = (short)progress_bar_precentage;
                // A message with no total shows empty bars and never polls.
                if (total == "0")
                {
                    progress1.SetPrecentageValue(0, 0);
                    progress2.SetPrecentageValue(0, 0);
                }
                else
                {
                    progress1.SetPrecentageValue(intc_percentSuccess, intc_percentFailed);
                    progress2.SetPrecentageValue(intc_percentSuccess, intc_percentFailed);

                    bool is_sent_today = false;
                    if (!string.IsNullOrEmpty(lbl_date_to_send.Text))
                    {
                        // Both dates are formatted with the short date pattern of the current
                        // culture, so the comparison is on calendar day only.
                        string today = System.DateTime.Now.ToString("d");
                        string send_date = Convert.ToDateTime(lbl_date_to_send.Text).ToString("d");
                        is_sent_today = today == send_date;
                    }
                    // Polling starts only for rows that are neither completed nor stopped and
                    // whose send date is today.
                    if (lbl_status_data.Text != "Completed" && lbl_status_data.Text != "Stopped" && is_sent_today)
                    {
                        // Poll the progress of messages that are still being sent today
                        string script_start = "<script type='text/javascript'>setTimeout(function () {UpdateProgressPercentage('" + hdn_MessageID.Value + "', '" + hdn_MessageType.Value + "', '";
                        string script_end = "', '" + lbl_status_data.ClientID + "', '" + lbl_status_data_id.ClientID + "', '" + img_current_state.ClientID + "', '" + div_current_state.ClientID +
                            "', '" + lbl_successful_contacts_count_data.ClientID + "', '" + lbl_successful_percent_data.ClientID + "', '" + lbl_failed_contacts_count_data.ClientID + "', '" + lbl_failed_percent_data.ClientID +
                            "', '" + lbl_in_progress_data.ClientID + "', '" + lbl_in_progress_percent_data.ClientID + "', '" + btn_hidden_for_postback.ClientID + "', '" + hdn_active_panel.ClientID +
                            "', '" + lbl_current_state.ClientID + "')}, 5000);</script>";
                        // Each bar gets its own key built from its client ID, so every row
                        // registers its own script; after 5 seconds UpdateProgressPercentage
                        // receives the message, the bar and every label it refreshes, plus the
                        // hidden postback button and active panel.
                        ClientScript.RegisterStartupScript(this.GetType(), "script_Message_" + progress1.GetProgressBarClientID, script_start + progress1.GetProgressBarClientID + script_end);
                        ClientScript.RegisterStartupScript(this.GetType(), "script_Message_" + progress2.GetProgressBarClientID, script_start + progress2.GetProgressBarClientID + script_end);
                    }
                }

                // Attaches the row menu to its three-dots panel by client ID.
                ddl_dots.TargetControl = pnl_dots.ClientID;
            }
        }
        /// <summary>
        /// Builds SQL fragments from the filter control: SQL_filter for the phone query, using the
        /// m alias, and SQL_email_filter for the email query. Both start with "WHERE" or are empty,
        /// and emailIncluded says whether the email half should be unioned in.
        /// </summary>
        protected void LoadFilters(out bool emailIncluded, out string SQL_filter, out string SQL_email_filter)
        {
            SQL_email_filter = "";
            string MessageType = "";
            // Fixed condition added to every non-empty email fragment, excluding email rows whose
            // user column holds -1.
            string MessageStatus = " em.ZENRETIXUserID != -1";

            if (!String.IsNullOrEmpty((string)Session["MessageType"]) && !String.IsNullOrEmpty((string)Session["MessageID"]))
            {
                MessageType = "";
            }

            // Each selected checkbox value is appended to an IN list, and choosing the Email box
            // turns the email union on.
            ListItemCollection selectedMessageTypes = multifilter.GetSelectedItems();
            emailIncluded = false;
            string MessageTypesFilter = " m.MessageType IN(";
            foreach (ListItem selectedMessageType in selectedMessageTypes)
            {
                // Values are inserted verbatim, which is how the "3,4" voice value expands into
                // two codes.
                MessageTypesFilter = MessageTypesFilter + selectedMessageType.Value.ToString() + ", ";
                if (selectedMessageType.Value.ToString() == MessageTypeEmail.ToString())
                {
                    emailIncluded = true;
                }
            }
            // No selected types is treated as all types: email is included and the type list stays
            // empty.
            if (selectedMessageTypes.Count == 0)
            {
                emailIncluded = true;
            }
            // Nothing was appended, so no type condition; otherwise the trailing ", " is cut and
            // the list closed, for example " m.MessageType IN(5, 1, " becomes " m.MessageType
            // IN(5, 1)".
            if (MessageTypesFilter == " m.MessageType IN(")
            {
                MessageTypesFilter = "";
            }
            else { MessageTypesFilter = MessageTypesFilter.Remove(MessageTypesFilter.Length - 2) + ")"; }
            string fromDate = multifilter.from_Date;
            string toDate = multifilter.to_Date;
            // Despite its name, MessageType from here on holds the date condition.
            if (toDate == "" && fromDate == "")
            {
                MessageType = "";
            }
            else if (toDate != "" && fromDate == "")
            {
                // With only a "to" date the condition is an inclusive upper bound on UpdateDate;
                // only a "from" date gives a lower bound.
                MessageType = "DATE(UpdateDate) <= '" + Common_thread_safe.ReformatDateForMySQL(toDate) + "' ";
            }
            else if (toDate == "" && fromDate != "")
            {
                MessageType = "DATE(UpdateDate) >= '" + Common_thread_safe.ReformatDateForMySQL(fromDate) + "' ";
            }
            else
            {
                // With both dates a message matches if any of its log rows or queue rows falls
                // within the inclusive range.
                MessageType = "(DATE(log.UpdateDate) BETWEEN '" + Common_thread_safe.ReformatDateForMySQL(fromDate) + "' AND '" + Common_thread_safe.ReformatDateForMySQL(toDate) + "' " +
                    " OR DATE(q.SendDateTime) BETWEEN '" + Common_thread_safe.ReformatDateForMySQL(fromDate) + "' AND '" + Common_thread_safe.ReformatDateForMySQL(toDate) + "') ";
            }
            // Stays empty when neither a date nor a type list is set; the email fragment also
            // stays empty in that case.
            SQL_filter = "";
            if (MessageType != "" && MessageTypesFilter != "")
            {
                // Date and type together; the email fragment gets the date plus its fixed user
                // condition, since the type list does not apply to the email table.
                SQL_filter = "WHERE " + MessageType + " AND " + MessageTypesFilter + " ";
                SQL_email_filter = "WHERE " + MessageType + " AND "+ MessageStatus +" ";
            }
            else if (MessageType == "" && MessageTypesFilter != "")
            {
                // Types only: the email fragment still carries the fixed user condition.
                SQL_filter = "WHERE " + MessageTypesFilter + " ";
                SQL_email_filter = "WHERE " + MessageStatus + " ";
            }
            else if (MessageType != "" && MessageTypesFilter == "")
            {
                // Date only, with all types implied.
                SQL_filter = "WHERE " + MessageType + " ";
                SQL_email_filter = "WHERE " + MessageType + " AND "+ MessageStatus +" ";
            }
        }
        /// <summary>
        /// Handles a choice from a row's three-dots menu: d opens the delete confirmation, c clones
        /// through the send page, st opens the stop confirmation, v opens the message viewer, and
        /// na shows a cannot-delete notice.
        /// </summary>
        protected void ddl_dots_MenuChange(object sender, EventArgs e)
        {
            Material_UI_Controls.Material_Menu CurrentMenu = (Material_UI_Controls.Material_Menu)sender;
            // The ID and type come from attributes set in rpt_messages_ItemDataBound when the row
            // was bound.
            string message_ID = (sender as Material_UI_Controls.Material_Menu).Attributes["MessageAutoSequenceID"];
            string MessageType = (sender as Material_UI_Controls.Material_Menu).Attributes["MessageType"];
            //// List that just figures out which case to go into
            string Request_Task_Type = CurrentMenu.SelectedValue;
            // The choice is captured first and the menu is then reset.
            CurrentMenu.SelectedValue = "-";
            CurrentMenu.SelectedIndex = 0;

            // The delete target goes into hidden fields that btn_delete_message_Click reads once
            // the user confirms.
            if (Request_Task_Type == "d")
            {
                hdn_delete_messageID.Value = message_ID;
                hdn_delete_messageType.Value = MessageType;
                update_panel_delete.Update();
                // The script runs once on the next client load event and then unhooks itself, so
                // the dialog is not reopened by later partial postbacks.
                string script = "function f(){Show_deleteWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Show_deleteWindow", script, true);
            }
            else if (Request_Task_Type == "c")
            {
                string curr_source_page = "Log";
                string curr_message_id = message_ID;
                string curr_msg_type = MessageType;

                // The send page is given the source page, type and ID through session; the same
                // MessageType and MessageID keys are the ones Page_Load and LoadSearchRecords read
                // on this page.
                Session["SourcePage"] = curr_source_page;
                Session["MessageType"] = curr_msg_type;
                Session["MessageID"] = curr_message_id;

                // Response.Redirect with no second argument ends the request here.
                Response.Redirect(String.Format("~/Admin_User_Send_Messages_v2.aspx"));
            }
            else if (Request_Task_Type == "na")
            {
                string script = "function f(){Show_noDeleteWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Show_noDeleteWindow", script, true);
            }
            else if (Request_Task_Type == "st")
            {
                // The stop target goes into hidden fields read by btn_are_you_sure_stop_Click
                // after confirmation; the dialog's UpdatePanel is refreshed so those fields reach
                // the client.
                hdn_stop_messageID.Value = message_ID;
                hdn_stop_messageType.Value = MessageType;
                up_are_you_sure_stop.Update();
                string script = "function f(){Show_AreYouSureStopWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Show_AreYouSureStopWindow", script, true);
            }
            else if (Request_Task_Type == "v")
            {
                // The viewer script gets the menu's client ID so it can locate the row being
                // viewed.
                string script = "function f(){DisplayMessage('" + CurrentMenu.ClientID + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "DisplayMessage", script, true);


            }
        }
        /// <summary>
        /// Supplies the search box suggestions: titles from both message tables whose text, title
        /// or email subject contains the cleaned term, plus a final "View all (N)" entry.
        /// </summary>
        protected void txt_search_ItemsRequested(object sender, EventArgs e)
        {
            string strFilteredSearch = Common_thread_safe.StringCleaner(txt_search.Text);
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_messages = "community_message_center_messages";
            string searchString = Common_thread_safe.StringCleaner(txt_search.Text);
            DataTable combined_DT = new DataTable();


            // Terms of fewer than three characters after cleaning bind an empty table, so nothing
            // is suggested.
            if (searchString.Length > 2)
            {
                string query = "";
                // The term is escaped with MySqlHelper.EscapeString before being put inside the
                // LIKE patterns. FilterValues carries "MessageType=...&MessageID=..." for each
                // suggestion, the values this page reads back from session when a result is
                // opened.
                string sqlSearchString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(searchString);

                //preform the email search
                query = "SELECT a.MessageType, '' AS imageData, a.ID, a.Title, a.URL, a.FilterValues FROM " +
                  "(SELECT '" + MessageTypeEmail + "' AS MessageType, '', AutoSequenceID AS ID, Title, " +
                  "CONCAT('Admin_Message_Log.aspx') AS URL, " +
                  "CONCAT('MessageType=','" + MessageTypeEmail + "','&MessageID=',AutoSequenceID) AS FilterValues " +
                  "FROM " + community_message_center_email_messages + " em " +
                  "WHERE Message_body LIKE '%" + sqlSearchString + "%' " +
                  "OR Subject LIKE '%" + sqlSearchString + "%' " +
                  "OR Title LIKE '%" + sqlSearchString + "%' " +
                  "UNION " +
                  "SELECT MessageType, '', AutoSequenceID AS ID, Title, " +
                  "CONCAT('Admin_Message_Log.aspx') AS URL, " +
                   "CONCAT('MessageType=',MessageType,'&MessageID=',AutoSequenceID) AS FilterValues " +
                  "FROM " + community_message_center_messages + " em " +
                  "WHERE Message LIKE '%" + sqlSearchString + "%' " +
                  "OR Title LIKE '%" + sqlSearchString + "%') a ORDER BY (MessageType);";
                // UNION removes exact duplicate rows; results are ordered by MessageType.
                combined_DT = DataAccess.RunSqlQuerywithDataTable(query);
                if (combined_DT.Rows.Count > 0)
                {
                    // Clone copies only the schema, so column types can be changed before any row
                    // exists. MessageType becomes Int32 so the -99 marker fits and URL becomes a
                    // string, and the rows are then imported.
                    DataTable copiedTable = combined_DT.Clone();
                    copiedTable.Columns[0].DataType = typeof(System.Int32);
                    copiedTable.Columns[4].DataType = typeof(System.String);
                    foreach (DataRow row in combined_DT.Rows)
                    {
                        copiedTable.ImportRow(row);
                    }
                    combined_DT = copiedTable;

                    // The View all row uses -99 as both type and ID marker; N counts the matches
                    // before this row is added, so 4 matches read "View all (4)".
                    DataRow row2 = combined_DT.NewRow();

                    row2["MessageType"] = -99;
                    row2["ImageData"] = "";
                    row2["Title"] = "View all (" + combined_DT.Rows.Count.ToString() + ")";
                    row2["URL"] = "Admin_Message_Log.aspx";
                    // LoadSearchRecords treats MessageID -99 as show all, and the Filter part
                    // carries the cleaned search term.
                    row2["FilterValues"] = "MessageType=" + row2["MessageType"].ToString() + "&MessageID=" + "-99" + "&Filter=" + strFilteredSearch;

                    combined_DT.Rows.Add(row2);
                }
                // Picks a glowing icon per type; the -99 row matches no case and keeps its empty
                // image. The ImageData name finds the imageData column because DataTable column
                // lookup ignores case when no other column name differs only by case.
                foreach (DataRow row in combined_DT.Rows)
                {
                    if (Convert.ToInt16(row["MessageType"]) == 1)
                    {
                        row["ImageData"] = "ZENRETIX_Styles/material_ui/sms_with_glow.svg";
                    }
                    else if (Convert.ToInt16(row["MessageType"]) == 2)
                    {
                        row["ImageData"] = "ZENRETIX_Styles/material_ui/text-to-voice_with_glow.svg";
                    }
                    else if (Convert.ToInt16(row["MessageType"]) == 3)
                    {
                        row["ImageData"] = "ZENRETIX_Styles/material_ui/phone_recording_with_glow.svg";
                    }
                    else if (Convert.ToInt16(row["MessageType"]) == 4)
                    {
                        row["ImageData"] = "ZENRETIX_Styles/material_ui/phone_recording_with_glow.svg";
                    }
                    else if (Convert.ToInt16(row["MessageType"]) == 5)
                    {
                        row["ImageData"] = "ZENRETIX_Styles/material_ui/mail_with_glow.svg";
                    }
                }
            }

            // Title is shown and ID is the value, with an empty table when the term was too short.
            txt_search.BindDataTable(combined_DT, "Title", "ID", true);
        }
        /// <summary>
        /// Opens a MySqlConnection object from DataAccess.ConnectionString and hands it to
        /// Message_Center.getMessageNumbers, which fills every count. It is static so the
        /// GetMessageProgress page method can call it.
        /// </summary>
        private static void getMessageNumbers(string hdn_MessageID_value, string hdn_msg_type_value, out string sent, out string total, out string success, out string failed, out string status, out string totalMessagesQueued, out string totalMessagesStillInQueue)
        {
            MySql.Data.MySqlClient.MySqlConnection cnn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

            Message_Center.getMessageNumbers(hdn_MessageID_value, hdn_msg_type_value, cnn, out sent, out total, out success, out failed, out status, out totalMessagesQueued, out totalMessagesStillInQueue);
        }
        /// <summary>
        /// Normalises a value to a whole number for splicing into SQL: TryParse leaves 0 on
        /// failure, so "12a" becomes "0" while " 42" becomes "42", since surrounding whitespace is
        /// accepted.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            long number;
            long.TryParse(value, out number);
            return number.ToString();
        }
        
        // ALL RECIPIENTS
        protected void Load_All_Recipients()
        {
            // Lists every recipient of the selected message: logged deliveries plus still-queued
            // recipients shown as Pending. Call types then have repeated attempts folded into one
            // row, and the recipients panel is shown.
            string community_message_center_users = "Community_Message_Center_Users";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            string community_message_center_queue = "community_message_center_queue";
            string query;
            // ID and type come from hidden fields set on the client for the selected message; the
            // ID is normalised to digits, while the type must parse as a short.
            string currMessageID = ToSqlNumber(hdn_selectedMessageID.Value);
            short currMessageType = Convert.ToInt16(hdn_selectedMessageType.Value);
            DataTable dt_data;
            // Email uses the email log and the email queue rows, and phone types use the call log,
            // SMS log and non-email queue rows. Each branch tags queue rows with status 'Pending'
            // and returns the same column list, so one repeater template fits all.
            if (currMessageType == MessageTypeEmail)
            {
                //This Pulls just delievered
                query = "SELECT el.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, el.EmailAddress AS ContactInfo, el.status AS status, "+
                    "DATE_FORMAT(el.UpDateDate,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(el.UpDateDate,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_email_log + " el " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  el.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE el.UserAutoSequenceID != 0 AND el.message_ID = " + currMessageID + " " +
                    "UNION " +
                    //This pulls just the pending messages
                    "SELECT q.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, q.Email_Address AS ContactInfo, 'Pending' AS status, " +
                    "DATE_FORMAT(q.lastAttemptTime,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(q.lastAttemptTime,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_queue + " q " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  q.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE q.UserAutoSequenceID != 0 AND q.message_ID = " + currMessageID + " AND q.MessageType = '" + MessageTypeEmail + "';";
            }
            else {
                //This Pulls just delievered
                query = "SELECT pcl.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, CONCAT( '(', SUBSTR(pcl.ToNumber, 1, 3), ') ', SUBSTR(pcl.ToNumber, 4, 3), '-', SUBSTR(pcl.ToNumber, 7)) AS ContactInfo, pcl.CallStatus AS status, "+
                    "DATE_FORMAT(pcl.UpDateDate,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(pcl.UpDateDate,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_phone_call_log + " pcl " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  pcl.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE pcl.UserAutoSequenceID != 0 AND pcl.message_ID = " + currMessageID + " " +
                    "UNION " +
                    "SELECT psl.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, CONCAT( '(', SUBSTR(psl.ToNumber, 1, 3), ') ', SUBSTR(psl.ToNumber, 4, 3), '-', SUBSTR(psl.ToNumber, 7)) AS ContactInfo, psl.SMSStatus AS status, "+
                    "DATE_FORMAT(psl.UpDateDate,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(psl.UpDateDate,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_phone_sms_log + " psl " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  psl.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE psl.UserAutoSequenceID != 0 AND psl.message_ID = " + currMessageID + " " +
                    "UNION " +
                    //This pulls just the pending messages
                    "SELECT q.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, CONCAT( '(', SUBSTR(q.PhoneNum, 1, 3), ') ', SUBSTR(q.PhoneNum, 4, 3), '-', SUBSTR(q.PhoneNum, 7)) AS ContactInfo, 'Pending' AS status, "+
                    "DATE_FORMAT(q.lastAttemptTime,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(q.lastAttemptTime,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_queue + " q " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  q.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE q.UserAutoSequenceID != 0 AND q.message_ID = " + currMessageID + " AND q.MessageType != '" + MessageTypeEmail + "' " +
                    "ORDER BY FoundUser, LastCommunicationAttemptDate, LastCommunicationAttemptTime;";
            }
            // In the phone query the ORDER BY, by FoundUser then date and time text, sorts the
            // whole union; CombineMultipleAttemptsForCalls relies on that order to pick the last
            // row of each group.
            dt_data = DataAccess.RunSqlQuerywithDataTable(query);

            // Only call types are folded; plain texts (type 1) and email keep one row per log
            // entry.
            if (currMessageType == MessageTypeTextPhoneCall || currMessageType == MessageTypeUnsavedRecordedPhoneCall || currMessageType == MessageTypeSavedRecordedPhoneCall) {
                CombineMultipleAttemptsForCalls(dt_data);
            }

            

             // Rows with no matching user get an inline placeholder image; matched users get their
             // avatar from the avatar web service by user ID.
             foreach (DataRow row in dt_data.Rows)
             {
                 if (row["FoundUser"].ToString() == "0")
                 {
                     row["ImageData"] = "data:image/gif;base64,R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==";
                 }
                 else
                 {
                     row["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt32(row["UserAutoSequenceID"]).ToString();
                 }
                 // Joins the formatted date and time as "MM/DD/YYYY | hh:mm AM", or uses whichever
                 // part is present; with neither the field keeps its empty value from the query.
                 if (row["LastCommunicationAttemptDate"].ToString() != "" && row["LastCommunicationAttemptTime"].ToString() != "")
                 {
                     row["LastCommunicationAttempt"] = row["LastCommunicationAttemptDate"].ToString() + " | " + row["LastCommunicationAttemptTime"].ToString();
                 }
                 else if (row["LastCommunicationAttemptDate"].ToString() != "")
                 {
                     row["LastCommunicationAttempt"] = row["LastCommunicationAttemptDate"].ToString();
                 }
                 else if (row["LastCommunicationAttemptTime"].ToString() != "")
                 {
                     row["LastCommunicationAttempt"] = row["LastCommunicationAttemptTime"].ToString();
                 }
             }

            // Binding triggers rpt_Contacts_ItemDataBound, which reads noArrows as set by the fold
            // above.
            rpt_Contacts.DataSource = dt_data;
            rpt_Contacts.DataBind();
            
            
            // The contact column header follows the message kind: email addresses for type 5,
            // formatted phone numbers otherwise.
            if (currMessageType == MessageTypeEmail) {
                lbl_ContactInfo_Header.Text = "Email";
            } else {
                lbl_ContactInfo_Header.Text = "Phone";
            }

            switch (currMessageType)
            {
                case MessageTypeText:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/sms.svg";
                    break;
                case MessageTypeTextPhoneCall:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/text-to-voice.svg";
                    break;
                case MessageTypeSavedRecordedPhoneCall:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/phone_recording.svg";
                    break;
                case MessageTypeUnsavedRecordedPhoneCall:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/phone_recording.svg";
                    break;
                case MessageTypeEmail:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/mail.svg";
                    break;
            }

            // The title comes from a client-set hidden field and is HTML-encoded before display.
            lbl_message_title_recipients.Text = HttpUtility.HtmlEncode(hdn_selectedMessageTitle.Value.ToString());

            // Reveals the recipients panel and refreshes the list UpdatePanel that contains it.
            pnl_recipients.Style.Add("display", "block");
            update_panel_messages.Update();
        }
        // SUCCESSFUL
        protected void Load_successful_Recipients()
        {
            // Lists recipients counted as successful: email or SMS entries with status Delivered
            // or Sent, and completed calls. Non-completed call rows are also returned when the
            // message has any completed call, so they can be folded as earlier attempts.
            string community_message_center_users = "Community_Message_Center_Users";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            string query;
            string currMessageID = ToSqlNumber(hdn_selectedMessageID.Value);
            short currMessageType = Convert.ToInt16(hdn_selectedMessageType.Value);
            // The email query applies the status test to the email log's status column.
            if (currMessageType == MessageTypeEmail)
            {
                //This Pulls just delievered
                query = "SELECT el.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, el.EmailAddress AS ContactInfo, el.status AS status, DATE_FORMAT(el.UpDateDate,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(el.UpDateDate,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_email_log + " el " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  el.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE el.UserAutoSequenceID != 0 AND el.message_ID = " + currMessageID + " AND Status IN ('Delivered','Sent');";
            }
            else
            {
                //This Pulls just delievered
                query = "SELECT pcl.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, CONCAT( '(', SUBSTR(pcl.ToNumber, 1, 3), ') ', SUBSTR(pcl.ToNumber, 4, 3), '-', SUBSTR(pcl.ToNumber, 7)) AS ContactInfo, pcl.CallStatus AS status, DATE_FORMAT(pcl.UpDateDate,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(pcl.UpDateDate,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_phone_call_log + " pcl " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  pcl.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE pcl.UserAutoSequenceID != 0 AND pcl.message_ID = " + currMessageID + " AND pcl.CallStatus = 'completed' " +
                    "UNION SELECT pcl.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, CONCAT( '(', SUBSTR(pcl.ToNumber, 1, 3), ') ', SUBSTR(pcl.ToNumber, 4, 3), '-', SUBSTR(pcl.ToNumber, 7)) AS ContactInfo, pcl.CallStatus AS status, DATE_FORMAT(pcl.UpDateDate,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(pcl.UpDateDate,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_phone_call_log + " pcl " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  pcl.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE pcl.UserAutoSequenceID != 0 AND pcl.message_ID IN (SELECT Message_ID FROM " + community_message_center_phone_call_log + " pcl WHERE pcl.UserAutoSequenceID != 0 AND pcl.message_ID = " + currMessageID + " AND pcl.CallStatus = 'completed')" +
                        "AND pcl.CallStatus <> 'completed' " +
                    "UNION " +
                    "SELECT psl.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, CONCAT( '(', SUBSTR(psl.ToNumber, 1, 3), ') ', SUBSTR(psl.ToNumber, 4, 3), '-', SUBSTR(psl.ToNumber, 7)) AS ContactInfo, " +
                    "psl.SMSStatus " +
                    " AS status, DATE_FORMAT(psl.UpDateDate,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(psl.UpDateDate,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_phone_sms_log + " psl " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  psl.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE psl.UserAutoSequenceID != 0 AND psl.message_ID = " + currMessageID + " AND psl.SMSStatus IN ('Delivered','Sent') " +
                    "ORDER BY FoundUser, LastCommunicationAttemptDate, LastCommunicationAttemptTime;";
            }
            // Same post-processing as Load_All_Recipients: fold call attempts, then set avatars
            // and attempt text.
            DataTable dt_data = DataAccess.RunSqlQuerywithDataTable(query);
            // The non-completed rows pulled in by the second part of the call query are merged
            // into a completed row only when user and formatted number both match.
            if (currMessageType == MessageTypeTextPhoneCall || currMessageType == MessageTypeUnsavedRecordedPhoneCall || currMessageType == MessageTypeSavedRecordedPhoneCall)
            {
                CombineMultipleAttemptsForCalls(dt_data);
            }
            foreach (DataRow row in dt_data.Rows)
            {
                if (row["FoundUser"].ToString() == "0")
                {
                    row["ImageData"] = "data:image/gif;base64,R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==";
                }
                else
                {
                    row["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt32(row["UserAutoSequenceID"]).ToString();
                }
                if (row["LastCommunicationAttemptDate"].ToString() != "" && row["LastCommunicationAttemptTime"].ToString() != "")
                {
                    row["LastCommunicationAttempt"] = row["LastCommunicationAttemptDate"].ToString() + " | " + row["LastCommunicationAttemptTime"].ToString();
                }
                else if (row["LastCommunicationAttemptDate"].ToString() != "")
                {
                    row["LastCommunicationAttempt"] = row["LastCommunicationAttemptDate"].ToString();
                }
                else if (row["LastCommunicationAttemptTime"].ToString() != "")
                {
                    row["LastCommunicationAttempt"] = row["LastCommunicationAttemptTime"].ToString();
                }
            }

            rpt_Contacts.DataSource = dt_data;
            rpt_Contacts.DataBind();

            if (currMessageType == MessageTypeEmail)
            {
                lbl_ContactInfo_Header.Text = "Email";
            }
            else
            {
                lbl_ContactInfo_Header.Text = "Phone";
            }

            switch (currMessageType)
            {
                case MessageTypeText:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/sms.svg";
                    break;
                case MessageTypeTextPhoneCall:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/text-to-voice.svg";
                    break;
                case MessageTypeSavedRecordedPhoneCall:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/phone_recording.svg";
                    break;
                case MessageTypeUnsavedRecordedPhoneCall:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/phone_recording.svg";
                    break;
                case MessageTypeEmail:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/mail.svg";
                    break;
            }

            lbl_message_title_recipients.Text = HttpUtility.HtmlEncode(hdn_selectedMessageTitle.Value.ToString());

            pnl_recipients.Style.Add("display", "block");
            update_panel_messages.Update();
        }
        // FAILED
        protected void Load_failed_Recipients()
        {
            // Lists failed recipients: email or SMS entries not Delivered or Sent, and
            // non-completed calls.
            string community_message_center_users = "Community_Message_Center_Users";
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            string community_message_center_queue = "community_message_center_queue";
            string query;
            string currMessageID = ToSqlNumber(hdn_selectedMessageID.Value);
            short currMessageType = Convert.ToInt16(hdn_selectedMessageType.Value);
            // For email, any status other than Delivered or Sent counts as failed.
            if (currMessageType == MessageTypeEmail)
            {
                query = "SELECT el.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, el.EmailAddress AS ContactInfo, el.status AS status, DATE_FORMAT(el.UpDateDate,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(el.UpDateDate,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_email_log + " el " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON el.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE el.UserAutoSequenceID != 0 " +
                    "AND el.message_ID = " + currMessageID + " AND el.Status NOT IN ('Delivered','Sent');";
            }
            else
            {
                // Call rows are kept only if the message has no non-email queue rows left and no
                // completed call for any user; once one call completes or anything is still
                // queued, no call rows appear here and only SMS rows can.
                query = "SELECT pcl.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, CONCAT( '(', SUBSTR(pcl.ToNumber, 1, 3), ') ', SUBSTR(pcl.ToNumber, 4, 3), '-', SUBSTR(pcl.ToNumber, 7)) AS ContactInfo, pcl.CallStatus AS status, DATE_FORMAT(pcl.UpDateDate,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(pcl.UpDateDate,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_phone_call_log + " pcl " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  pcl.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE pcl.UserAutoSequenceID != 0 AND pcl.message_ID = " + currMessageID + " AND pcl.CallStatus != 'completed' " +
                    "AND pcl.Message_ID NOT IN (SELECT Message_ID FROM " + community_message_center_queue + " WHERE message_ID = " + currMessageID + " AND MessageType <> " + MessageTypeEmail + " UNION SELECT pcl.Message_ID FROM " + community_message_center_phone_call_log + " pcl WHERE pcl.UserAutoSequenceID <> 0 AND pcl.Message_ID = " + currMessageID + " AND pcl.CallStatus = 'completed') " +
                    "UNION " +
                    "SELECT psl.UserAutoSequenceID, IFNULL(u.UserAutoSequenceID, 0) AS FoundUser, IFNULL(CONCAT(u.FirstName, ' ', u.LastName),'Deleted user') AS name, '' AS ImageData, CONCAT( '(', SUBSTR(psl.ToNumber, 1, 3), ') ', SUBSTR(psl.ToNumber, 4, 3), '-', SUBSTR(psl.ToNumber, 7)) AS ContactInfo, psl.SMSStatus " +
                    " AS status, DATE_FORMAT(psl.UpDateDate,  '%m/%d/%Y') AS LastCommunicationAttemptDate, DATE_FORMAT(psl.UpDateDate,  '%h:%i %p') AS LastCommunicationAttemptTime, '' AS LastCommunicationAttempt, '' AS Status2, '' AS LastCommunicationAttempt2, '' AS Status3, '' AS LastCommunicationAttempt3 " +
                    "FROM " + community_message_center_phone_sms_log + " psl " +
                    "LEFT JOIN " + community_message_center_users + " u " +
                    "ON  psl.UserAutoSequenceID = u.UserAutoSequenceID " +
                    "WHERE psl.UserAutoSequenceID != 0 AND psl.message_ID = " + currMessageID + " AND psl.SMSStatus NOT IN ('Delivered','Sent') " +
                    "ORDER BY FoundUser, LastCommunicationAttemptDate, LastCommunicationAttemptTime;";
            }
            // Failed call attempts for the same user and number are folded the same way as in the
            // other two lists.
            DataTable dt_data = DataAccess.RunSqlQuerywithDataTable(query);
            if (currMessageType == MessageTypeTextPhoneCall || currMessageType == MessageTypeUnsavedRecordedPhoneCall || currMessageType == MessageTypeSavedRecordedPhoneCall)
            {
                CombineMultipleAttemptsForCalls(dt_data);
            }
            foreach (DataRow row in dt_data.Rows)
            {
                if (row["FoundUser"].ToString() == "0")
                {
                    row["ImageData"] = "data:image/gif;base64,R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==";
                }
                else
                {
                    row["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt32(row["UserAutoSequenceID"]).ToString();
                }
                if (row["LastCommunicationAttemptDate"].ToString() != "" && row["LastCommunicationAttemptTime"].ToString() != "")
                {
                    row["LastCommunicationAttempt"] = row["LastCommunicationAttemptDate"].ToString() + " | " + row["LastCommunicationAttemptTime"].ToString();
                }
                else if (row["LastCommunicationAttemptDate"].ToString() != "")
                {
                    row["LastCommunicationAttempt"] = row["LastCommunicationAttemptDate"].ToString();
                }
                else if (row["LastCommunicationAttemptTime"].ToString() != "")
                {
                    row["LastCommunicationAttempt"] = row["LastCommunicationAttemptTime"].ToString();
                }
            }
            rpt_Contacts.DataSource = dt_data;
            rpt_Contacts.DataBind();

            if (currMessageType == MessageTypeEmail)
            {
                lbl_ContactInfo_Header.Text = "Email";
            }
            else
            {
                lbl_ContactInfo_Header.Text = "Phone";
            }

            switch (currMessageType)
            {
                case MessageTypeText:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/sms.svg";
                    break;
                case MessageTypeTextPhoneCall:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/text-to-voice.svg";
                    break;
                case MessageTypeSavedRecordedPhoneCall:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/phone_recording.svg";
                    break;
                case MessageTypeUnsavedRecordedPhoneCall:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/phone_recording.svg";
                    break;
                case MessageTypeEmail:
                    img_Avatar_data.ImageUrl = "ZENRETIX_Styles/material_ui/mail.svg";
                    break;
            }

            lbl_message_title_recipients.Text = HttpUtility.HtmlEncode(hdn_selectedMessageTitle.Value.ToString());

            pnl_recipients.Style.Add("display", "block");
            update_panel_messages.Update();

        }
        /// <summary>
        /// Formats one recipient row: avatar background, extra attempt rows, and a status label and
        /// icon mapped from the raw log status.
        /// </summary>
        protected void rpt_Contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            //This gets the current row of data being bound
            DataRow drv = ((System.Data.DataRowView)e.Item.DataItem).Row;
            // The status label is filled from the row's status column before this handler runs;
            // the text is mapped to display wording below.
            System.Web.UI.WebControls.Label lbl_Contact_Status_data = e.Item.FindControl("lbl_Contact_Status_data") as System.Web.UI.WebControls.Label;
            System.Web.UI.WebControls.Label lbl_Contact_Status_data_2 = e.Item.FindControl("lbl_Contact_Status_data_2") as System.Web.UI.WebControls.Label;
            System.Web.UI.WebControls.Label lbl_Contact_Status_data_3 = e.Item.FindControl("lbl_Contact_Status_data_3") as System.Web.UI.WebControls.Label;
            System.Web.UI.WebControls.Image img_status_data = e.Item.FindControl("img_status_data") as System.Web.UI.WebControls.Image;
            System.Web.UI.HtmlControls.HtmlImage img_recipients_arrow = e.Item.FindControl("img_recipients_arrow") as System.Web.UI.HtmlControls.HtmlImage;
            System.Web.UI.HtmlControls.HtmlGenericControl div_rpt_row = e.Item.FindControl("div_rpt_row") as System.Web.UI.HtmlControls.HtmlGenericControl;
            System.Web.UI.HtmlControls.HtmlGenericControl div_recipients_arrow = e.Item.FindControl("div_recipients_arrow") as System.Web.UI.HtmlControls.HtmlGenericControl;
            System.Web.UI.HtmlControls.HtmlGenericControl div_recipients_second_row_attempt2 = e.Item.FindControl("div_recipients_second_row_attempt2") as System.Web.UI.HtmlControls.HtmlGenericControl;
            System.Web.UI.HtmlControls.HtmlGenericControl div_recipients_second_row_attempt3 = e.Item.FindControl("div_recipients_second_row_attempt3") as System.Web.UI.HtmlControls.HtmlGenericControl;
            HtmlGenericControl div_img_UserAvatar_data = e.Item.FindControl("div_img_UserAvatar_data") as HtmlGenericControl;
            // The avatar URL arrives as an ImageUrl attribute on the div and is turned into a CSS
            // background image.
            string imageUrl = div_img_UserAvatar_data.Attributes["ImageUrl"].ToString();
            div_img_UserAvatar_data.Attributes["style"] = "background-image: url('" + imageUrl + "');";
            string addToIndividualStatus = "";
            // When no row was folded, every row's arrow is hidden.
            if (noArrows)
            {
                div_recipients_arrow.Style.Add("display", "none");
            }
            // A second attempt present makes the row expandable: the arrow and second-attempt row
            // are revealed and the row gets the edit_Grid_row_container class.
            if (drv["LastCommunicationAttempt2"].ToString() != "")
            {
                addToIndividualStatus = ": 2nd attempt";
                img_recipients_arrow.Style.Remove("display");
                div_recipients_second_row_attempt2.Style.Remove("display");
                div_rpt_row.Attributes.Add("class", div_rpt_row.Attributes["class"] + " edit_Grid_row_container");
                // With three attempts, the current row is the final one, the second row the 2nd
                // attempt and the third row the 1st; with two, the extra row is the 1st attempt.
                if (drv["LastCommunicationAttempt3"].ToString() != "")
                {
                    addToIndividualStatus = ": final attempt";
                    div_recipients_second_row_attempt3.Style.Remove("display");
                    lbl_Contact_Status_data_2.Text = "Failed: 2nd attempt";
                    lbl_Contact_Status_data_3.Text = "Failed: 1st attempt";
                }
                else
                {
                    lbl_Contact_Status_data_2.Text = "Failed: 1st attempt";
                }

            }
            // Pending means still queued; whether it reads Scheduled or In progress depends on the
            // selected message's overall status held in a hidden field.
            if ((lbl_Contact_Status_data.Text).ToUpper() == "PENDING")
            {
                // Only status 1 shows recipients as Scheduled; any other status shows them as in
                // progress, with the attempt suffix.
                if (hdn_selectedMessageStatus.Value == MessageStatus_Scheduled_ID.ToString())
                {
                    img_status_data.ImageUrl = "ZENRETIX_Styles/material_ui/checkmark_recipient_scheduled.svg";
                    lbl_Contact_Status_data.Text = "Scheduled";
                }
                else
                {
                    img_status_data.ImageUrl = "ZENRETIX_Styles/material_ui/checkmark_recipient_inprogress.svg";
                    lbl_Contact_Status_data.Text = "In progress" + addToIndividualStatus;
                }
            }
            //These if statements that fall to their respective images and labels
            else if ((lbl_Contact_Status_data.Text).ToUpper() == "SENT" || (lbl_Contact_Status_data.Text).ToUpper() == "DELIVERED" || (lbl_Contact_Status_data.Text).ToUpper() == "COMPLETED")
            {
                // Sent, delivered and completed are all shown as Delivered, keeping the icon from
                // the template.
                lbl_Contact_Status_data.Text = "Delivered" + addToIndividualStatus;
            }
            else
            {
                // Every other status, for example busy or no-answer, is shown as Failed with the
                // red icon.
                img_status_data.ImageUrl = "ZENRETIX_Styles/material_ui/checkmark_recipient_failed_box_red.svg";
                lbl_Contact_Status_data.Text = "Failed" + addToIndividualStatus;
            }
            // Rows whose arrow stays hidden lose their click handler so they cannot expand.
            if (img_recipients_arrow.Style["display"] == "none")
            {
                div_rpt_row.Attributes.Remove("onclick");
            }

        }
        /// <summary>
        /// Returns from the recipients view to the message list, reloading the panel that was
        /// active.
        /// </summary>
        protected void imgbtn_back_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //Loads the messages
            LoadCompleteMessageData(hdn_active_panel.Value);
            // Switches the client back to the active panel once the partial update has loaded.
            string script = "function f(){SwitchPanels('" + hdn_active_panel.Value + "', '0'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "Show_Message", script, true);
            update_panel_messages.Update();

        }
        //This is where the filter clicks start
        protected void LoadFilterChange(bool displaySearched = false)
        {
            // Resets every list to its first page and, unless the Searched panel should stay,
            // reloads the panel chosen in the status radios and recomputes breadcrumbs and page
            // count.
            txt_page_number.Text = "1";
            hdn_current_page_number.Value = "1";

            //We need these so we know where we are whenever we look for that page
            hdn_all_messages_page.Value = "0";
            // The searched page index is not reset here.
            hdn_in_progress_messages_page.Value = "0";
            hdn_stopped_messages_page.Value = "0";
            hdn_completed_messages_page.Value = "0";
            hdn_scheduled_messages_page.Value = "0";
            hdn_active_messages_page.Value = "0";

            // With displaySearched true only the page indexes are reset; the search results are
            // not reloaded.
            if (!displaySearched)
            {
                //Load the table after the filter is clicked.
                hdn_active_panel.Value = multifilter.GetSelectedValue();
                // The radio value becomes the panel name that LoadCompleteMessageData switches on.
                LoadCompleteMessageData(hdn_active_panel.Value);
                LoadFilteredBreadCrumbs(); //This will call the applied filters
                double actual_current_count = 0;

                // Picks the count matching the panel just loaded; an unmatched name leaves 0,
                // which then becomes one page.
                if (hdn_active_panel.Value == "All")
                {
                    actual_current_count = Convert.ToDouble(hdn_all_message_count.Value);
                }
                else if (hdn_active_panel.Value == "Active")
                {
                    actual_current_count = Convert.ToDouble(hdn_active_message_count.Value);
                }
                else if (hdn_active_panel.Value == "Completed")
                {
                    actual_current_count = Convert.ToDouble(hdn_completed_message_count.Value);
                }
                else if (hdn_active_panel.Value == "Scheduled")
                {
                    actual_current_count = Convert.ToDouble(hdn_scheduled_message_count.Value);
                }
                else if (hdn_active_panel.Value == "In progress")
                {
                    actual_current_count = Convert.ToDouble(hdn_in_progress_message_count.Value);
                }
                else if (hdn_active_panel.Value == "Stopped")
                {
                    actual_current_count = Convert.ToDouble(hdn_stopped_message_count.Value);
                }
                // Same rounding as elsewhere: 25 matches give 25 / 8 = 3.125, so 4 pages, and 0
                // matches give 1.
                double pageNumberMaxValue = Math.Ceiling(Math.Round(actual_current_count / (double)resultsPerPage, 2));
                if (pageNumberMaxValue <= 0) { pageNumberMaxValue = 1; }
                lbl_page_number_max.Text = pageNumberMaxValue.ToString();
            }
        }
        /// <summary>
        /// Applies the filter popup and reopens the chosen status panel on the client.
        /// </summary>
        protected void multifilter_SubmitfilterChanged(object sender, EventArgs e)
        {
            LoadFilterChange();
            // The second SwitchPanels argument is '1' here, as for breadcrumb removal, while plain
            // reloads pass '0'.
            string script = "function f(){SwitchPanels('" + multifilter.GetSelectedValue() + "', '1'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Show_viewMessage", script, true);
        }
        /// <summary>
        /// Cancelling restores the default filter: first status radio, every type checked, and the
        /// original date range.
        /// </summary>
        protected void multifilter_SubmitfilterCancelled(object sender,EventArgs e)
        {
            // Clears the radios before selecting the first, so exactly one stays selected.
            multifilter.SelectOrDeselectAllRadioButtonItems(false);
            multifilter.SelectFirstRadioButtonItem();
            multifilter.SelectOrDeselectAllItems(true);
            multifilter.from_Date = multifilter.orig_from_Date;
            multifilter.to_Date = multifilter.orig_to_Date;
            // Must be read before LoadFilterChange, because the no-search path would overwrite the
            // panel from the radios.
            bool displaySearched = hdn_active_panel.Value == "Searched";
            pnl_recipients.Style.Add("display", "none");
            LoadFilterChange(displaySearched);
            return;
        }
        /// <summary>
        /// A date-range change resets paging and reloads the panel chosen in the status radios.
        /// </summary>
        protected void dateRange_Filter_SubmitfilterChanged(object sender, EventArgs e)
        {
            LoadFilterChange();
        }
        // DELETE MESSAGE
        protected void btn_delete_message_Click(object sender, EventArgs e)
        {
            // Deletes a confirmed message and its queue rows, then reloads the current panel and
            // closes the dialog.
            string Community_message_center_Queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            string Community_message_center_email_messages = "community_message_center_email_messages";

            // Both values are normalised to integers, so an unparsable hidden value becomes 0 and
            // deletes nothing.
            string delete_messageID = ToSqlNumber(hdn_delete_messageID.Value.ToString());
            string delete_messageType = ToSqlNumber(hdn_delete_messageType.Value.ToString());


            string query;
            // Email messages are removed from the email table by ID alone; other types must match
            // both ID and type in the shared table.
            if (delete_messageType == MessageTypeEmail.ToString())
            {
                query = "DELETE FROM " + Community_message_center_email_messages + " WHERE AutoSequenceID = " + delete_messageID + ";";
            }
            else
            {
                query = "DELETE FROM " + community_message_center_messages + " WHERE AutoSequenceID = " + delete_messageID + " AND MessageType = " + delete_messageType + " ;";
            }
            // Queue rows are removed for the same type and ID, so a phone message and an email
            // message sharing an ID do not affect each other.
            query = query + "DELETE FROM " + Community_message_center_Queue + " WHERE MessageType = " + delete_messageType + " AND message_ID = " + delete_messageID + "; ";
            // Both DELETE statements go to the database in one call.
            DataAccess.RunNonQueryTransaction(query);
            LoadCompleteMessageData(hdn_active_panel.Value);
            string script = "function f(){SwitchPanels('" + multifilter.GetSelectedValue() + "', '0');Close_deleteWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Close_deleteWindow", script, true);
        }
        /// <summary>
        /// Opens the message viewer for the selected message, filling the area that fits its type.
        /// </summary>
        protected void btn_getMessagePreview_Click(object sender, EventArgs e)
        {
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_messages = "community_message_center_messages";

            // The ID is normalised to digits; the type must parse as a short or Convert.ToInt16
            // throws.
            string hdn_MessageID_value = ToSqlNumber(hdn_selectedMessageID.Value);
            short hdn_msg_type_value = Convert.ToInt16(hdn_selectedMessageType.Value);
            string query;
            // Email previews read Subject and body from the email table; other types read message
            // text and recording URL from the shared table.
            if (hdn_msg_type_value == MessageTypeEmail)
            {
                query = "SELECT AutoSequenceID, Title, Subject, Message_Body AS message  FROM " + community_message_center_email_messages + "  WHERE AutoSequenceID = '" + hdn_MessageID_value + "'";
            }
            else
            {
                query = "SELECT AutoSequenceID, Title, message, recordingUrl  FROM " + community_message_center_messages + "  WHERE AutoSequenceID = '" + hdn_MessageID_value + "'";
            }

            DataTable dt_TEST = DataAccess.RunSqlQuerywithDataTable(query);


            // All four areas are hidden first so only the one chosen below is visible.
            div_email_area.Style.Add("display", "none");
            div_sms_area.Style.Add("display", "none");
            div_text_area.Style.Add("display", "none");
            div_recording_area.Style.Add("display", "none");
            lbl_viewMessage_Title.Text = HttpUtility.HtmlEncode(dt_TEST.Rows[0]["Title"].ToString());
            if (hdn_msg_type_value == MessageTypeEmail)
            {
                lbl_email_area_subject_data.Text = HttpUtility.HtmlEncode(dt_TEST.Rows[0]["Subject"].ToString());
                // The email body is assigned as HTML, while the title and subject are encoded.
                email_area_message_data.InnerHtml = dt_TEST.Rows[0]["message"].ToString();
                div_email_area.Style.Add("display", "block");
            }
            else if (hdn_msg_type_value == MessageTypeTextPhoneCall)
            {
                lbl_text_area_subject_data.Text = HttpUtility.HtmlEncode(dt_TEST.Rows[0]["message"].ToString());
                div_text_area.Style.Add("display", "block");
            }
            else if (hdn_msg_type_value == MessageTypeText)
            {
                lbl_sms_area_subject_data.Text = HttpUtility.HtmlEncode(dt_TEST.Rows[0]["message"].ToString());
                div_sms_area.Style.Add("display", "block");
            }
            else if (hdn_msg_type_value == MessageTypeSavedRecordedPhoneCall)
            {
                // Saved recordings look up their player by URL; the message text goes into the SMS
                // label although only the recording area is shown.
                UpdateRecodingPreview(dt_TEST.Rows[0]["recordingUrl"].ToString());
                lbl_sms_area_subject_data.Text = HttpUtility.HtmlEncode(dt_TEST.Rows[0]["message"].ToString());
                div_recording_area.Style.Add("display", "block");
            }
            else
            {
                // Type 4 and any other unmatched type fall through to the email layout.
                lbl_email_area_subject_data.Text = HttpUtility.HtmlEncode(dt_TEST.Rows[0]["Subject"].ToString());
                email_area_message_data.InnerHtml = dt_TEST.Rows[0]["message"].ToString();
                div_email_area.Style.Add("display", "block");
            }

            up_viewMessage.Update();

            // Opens the viewer and keeps the current status panel visible behind it.
            string script = "function f(){Show_viewMessage();" + "SwitchPanels('" + multifilter.GetSelectedValue() + "', '0'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Show_viewMessage", script, true);

        }
        /// <summary>
        /// Builds an audio player for a saved recording found by its URL, or clears the area when
        /// none matches.
        /// </summary>
        protected void UpdateRecodingPreview(string recordingUrl)
        {
            string phone_saved_recordings = "phone_saved_recordings";
            string recording_url = MySql.Data.MySqlClient.MySqlHelper.EscapeString(recordingUrl);


            // The URL is escaped with MySqlHelper.EscapeString before being quoted in the WHERE
            // clause.
            string query = "SELECT AutoSequenceID , RecordingName , RecordingID , RecordURL , UpdateDate FROM " + phone_saved_recordings + " Where RecordURL='" + recording_url + "';";
            DataTable dt_data = DataAccess.RunSqlQuerywithDataTable(query);

            string myAudio = "";
            // Only the first match is used; the element ID includes the recording's ID, and
            // download, playback-rate and fullscreen controls are turned off.
            if (dt_data.Rows.Count > 0)
            {
                lbl_recording_area_message_name.Text = dt_data.Rows[0]["RecordingName"].ToString();              
                string audio = "<audio id='player" + dt_data.Rows[0]["AutoSequenceID"].ToString() + "' src='" + dt_data.Rows[0]["RecordUrl"].ToString() + "' controlsList='noplaybackrate nodownload nofullscreen' type='audio/mp3' controls='controls'></audio>";
                myAudio = "<div>" + audio + "</div>";
            }

            // An empty string clears any player left from a previous preview.
            recording_area_message_data.InnerHtml = myAudio;
        }
        /// <summary>
        /// Reloads the active panel using whatever page index the hidden fields hold when the
        /// postback arrives.
        /// </summary>
        protected void btn_change_page_Click(object sender, EventArgs e)
        {
            LoadCompleteMessageData(hdn_active_panel.Value);
            string script = "function f(){SwitchPanels('" + multifilter.GetSelectedValue() + "', '0'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Show_viewtheMessage", script, true);

        }

        /// <summary>
        /// Reports whether the All count changed since loadMessages(false) last stored it, by
        /// rerunning the current filtered query.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public MessageCount GetMessageCounts()
        {

            MessageCount mCount = new MessageCount();
            mCount.countChanged = false;
            // Reads the stored total through HttpContext, since session access is enabled for this
            // method.
            int total_messages = (int)HttpContext.Current.Session["total_message_count"];
            int current_message_count = loadMessagesDT(false, 0).Rows.Count;
            // Any difference, up or down, flags a change; equal counts leave countChanged false.
            if (total_messages != current_message_count)
            {
                mCount.countChanged = true;
            }
            return mCount;
        }
        /// <summary>
        /// Result of GetMessageCounts, returned to the caller with a single flag.
        /// </summary>
        public class MessageCount
        {
            public bool countChanged;
        }

        /// <summary>
        /// Page method called by the polling script: returns fresh counts, percentages and the
        /// status text, icon and colour for one message, echoing the progress bar ID so the script
        /// knows which bar to update.
        /// </summary>
        [WebMethod]
        public static Progress GetMessageProgress(string MessageID, string Msg_type, string progressBarClientID)
        {
            Progress pg = new Progress();
            pg.progressBarClientID = progressBarClientID;
            string sent, total, success, failed, status, totalMessagesQueued, totalMessagesStillInQueue;
            getMessageNumbers(MessageID, Msg_type, out sent, out total, out success, out failed, out status, out totalMessagesQueued, out totalMessagesStillInQueue);
            double int_successfulMessages = Convert.ToDouble(success);
            double int_Failed_msg = Convert.ToDouble(failed);
            // intc_percentSuccess here holds the queued count, the denominator of every percentage
            // below.
            double intc_percentSuccess = Convert.ToDouble(totalMessagesQueued);
            int sum = Convert.ToInt32(int_successfulMessages + int_Failed_msg);
            // is_deleted is set only when success plus failed comes out negative; any non-negative
            // sum fills the progress fields.
            if (sum >= 0)
            {
                pg.is_deleted = false;

                // With 6 successes and 2 failures of 10 queued: percentSuccess 60, percentFailed
                // 20, percentProgress 100 - 80 = 20. When total is "0" percentProgress stays at
                // its default of 0.
                if (total != "0")
                {
                    pg.percentSuccess = Convert.ToInt32((int_successfulMessages / (double)intc_percentSuccess) * 100);
                    pg.percentFailed = Convert.ToInt32((int_Failed_msg / (double)intc_percentSuccess) * 100);

                    // Rounds the combined share rather than adding the two rounded shares, so it
                    // can differ by one from 100 - progressTotal.
                    pg.percentProgress = 100 - (Convert.ToInt32(((int_successfulMessages + int_Failed_msg) / (double)intc_percentSuccess) * 100));
                }
                else
                {
                    pg.percentSuccess = 0;
                    pg.percentFailed = 0;
                }
                // Any failure switches the completed icon to the variant with the failure dot.
                bool show_green_dot = false;
                if (pg.percentFailed > 0)
                {
                    show_green_dot = true;
                }

                pg.progressTotal = pg.percentSuccess + pg.percentFailed;
                // Reads like "8 of 10"; countProgress, with the numbers above, is 10 - 2 - 6 = 2.
                pg.RecipientsText = sum.ToString() + " of " + total;
                pg.countFail = failed;
                pg.countSuccess = success;
                pg.countProgress = (intc_percentSuccess - int_Failed_msg - int_successfulMessages).ToString();

                string currentStatus = "";
                string currentImage = "";
                string currentBackgroundColor = "";
                int realProgress = 0;

                // realProgress is 1 to 4 for scheduled and the attempts, and stays 0 for
                // completed, stopped and unknown statuses.
                switch (Convert.ToInt16(status))
                {
                    case 1:
                        currentStatus = "Scheduled";
                        currentImage = "ZENRETIX_Styles/material_ui/scheduled_gray.svg";
                        currentBackgroundColor = "var(--zenretix_Gray_opacity_010, #C1C5C81A);";
                        realProgress = 1;
                        break;
                    case 2:
                        currentStatus = "In progress";
                        currentImage = "ZENRETIX_Styles/material_ui/in_progress_round_arrows_gray.svg";
                        currentBackgroundColor = "var(--zenretix-icon-button-glow, #EFF3FF);";
                        realProgress = 2;
                        break;
                    case 3:
                        currentStatus = "In progress";
                        currentImage = "ZENRETIX_Styles/material_ui/in_progress_round_arrows_gray.svg";
                        currentBackgroundColor = "var(--zenretix-icon-button-glow, #EFF3FF);";
                        realProgress = 3;
                        break;
                    case 4:
                        currentStatus = "In progress";
                        currentImage = "ZENRETIX_Styles/material_ui/in_progress_round_arrows_gray.svg";
                        currentBackgroundColor = "var(--zenretix-icon-button-glow, #EFF3FF);";
                        realProgress = 4;
                        break;
                    case 5:
                        currentStatus = "Completed";
                        if (show_green_dot)
                        {
                            currentImage = "ZENRETIX_Styles/material_ui/checkmark_completed_box_w_fails_green.svg";
                        }
                        else
                        {
                            currentImage = "ZENRETIX_Styles/material_ui/checkmark_completed_box_green.svg";
                        }
                        currentBackgroundColor = "var(--zenretix_Green_opacity_010, #6DBE4B1A);";
                        break;
                    case 6:
                        currentStatus = "Stopped";
                        currentImage = "ZENRETIX_Styles/material_ui/stopped_red.svg";
                        currentBackgroundColor = "var(--zenretix_Red_opacity_010, #EA43351A);";
                        break;
                }
                // When sent equals total and the message is not stopped, it is shown as Completed
                // even if the stored status still says in progress.
                if ((sent == total) && Convert.ToInt16(status) != MessageStatus_Stopped_ID)
                {
                    currentStatus = "Completed";
                    if (show_green_dot)
                    {
                        currentImage = "ZENRETIX_Styles/material_ui/checkmark_completed_box_w_fails_green.svg";
                    }
                    else
                    {
                        currentImage = "ZENRETIX_Styles/material_ui/checkmark_completed_box_green.svg";
                    }
                    currentBackgroundColor = "var(--zenretix_Green_opacity_010, #6DBE4B1A);";
                }
                pg.AttemptText = currentStatus;
                // AttemptID carries the numeric attempt so the client can compare it with the
                // label holding the row's status ID.
                pg.AttemptID = realProgress.ToString();
                pg.AttemptImage = currentImage;
                pg.AttemptBackgroundColor = currentBackgroundColor;
            }
            else
            {
                // The caller gets only the flag; every other field keeps its default.
                pg.is_deleted = true;
            }

            return pg;
        }
        /// <summary>
        /// Shape returned by GetMessageProgress; counts are strings as received from
        /// getMessageNumbers, percentages are whole numbers.
        /// </summary>
        public class Progress
        {
            public string countSuccess;
            public string countFail;
            public string countProgress;
            public int percentSuccess;
            public int percentFailed;
            public int percentProgress;
            public int progressTotal;
            public string AttemptText;
            public string AttemptID;
            public string AttemptImage;
            public string AttemptBackgroundColor;
            public string RecipientsText;
            public string progressBarClientID;
            public bool is_deleted;
            public Int16 progress_bar_style_to_set;
        }

        /// <summary>
        /// Stops a confirmed message: sets status 6 with the current time, removes its queue rows,
        /// closes the dialog and reloads the list.
        /// </summary>
        protected void btn_are_you_sure_stop_Click(object sender, EventArgs e)
        {

            string community_message_center_Queue = "community_message_center_queue";


            // The type stays as raw text and is compared with "5" to pick the table; only the ID
            // is normalised.
            string currentType = hdn_stop_messageType.Value;
            string currentMessageID = ToSqlNumber(hdn_stop_messageID.Value);
            string tableName;
            if (currentType == MessageTypeEmail.ToString())
            {
                tableName = "community_message_center_email_messages";
            }
            else
            {
                tableName = "community_message_center_messages";
            }
            // MessageStatusUpdateDate is set to NOW() along with the status.
            string query_2 = "UPDATE " + tableName + " SET MessageStatus = " + MessageStatus_Stopped_ID + ", MessageStatusUpdateDate = NOW() WHERE AutoSequenceID = " + currentMessageID + ";";
            DataAccess.RunNonQueryTransaction(query_2);

            // The queue delete matches message ID only, for every type.
            string query_1 = "DELETE FROM " + community_message_center_Queue + " WHERE Message_ID = " + currentMessageID + ";";
            DataAccess.RunNonQueryTransaction(query_2 + query_1);


            // Two startup scripts are registered under different keys: one closes the dialog, one
            // reopens the status panel.
            string script = "function f(){Close_AreYouSureStopWindow(); Sys.Application.remove_load(f);" +
                "}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Close_AreYouSureStopWindow", script, true);

            string script_2 = "function f(){SwitchPanels('" + multifilter.GetSelectedValue() + "', '0'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Show_viewMessage", script_2, true);
            // Reloads after the status change so the row moves to its new status.
            LoadCompleteMessageData(hdn_active_panel.Value);

        }
        /// <summary>
        /// Target of the polling script: its client ID is passed to UpdateProgressPercentage in
        /// rpt_messages_ItemDataBound. It promotes finished messages before reloading, so the list
        /// reflects the change.
        /// </summary>
        protected void btn_hidden_for_postback_Click(object sender, EventArgs e)
        {
            this.CheckIfMessageNeedStatusUpdate();
            LoadCompleteMessageData(hdn_active_panel.Value);
            string script = "function f(){SwitchPanels('" + multifilter.GetSelectedValue() + "', '0'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Show_viewMessage", script, true);
        }
        /// <summary>
        /// Opens one of three recipient lists from the counts link the user clicked, based on the
        /// link's CommandName.
        /// </summary>
        protected void lb_message_recipients_data_Click(object sender, EventArgs e)
        {
            string currentLinkButtonCommand = ((System.Web.UI.WebControls.LinkButton)sender).CommandName.ToString();
            string panelToShow = "AllRecipients";
            //below call the row
            if (currentLinkButtonCommand.Contains("TOTAL"))
            {
                // TOTAL is tested first, then SUCCESS, then FAILED; a command with none of them
                // loads nothing but still switches to AllRecipients.
                panelToShow = "AllRecipients";
                Load_All_Recipients();
            }else if (currentLinkButtonCommand.Contains("SUCCESS"))
            {
                panelToShow = "successRecipients";
                Load_successful_Recipients();
            }else if (currentLinkButtonCommand.Contains("FAILED"))
            {
                panelToShow = "failedRecipients";
                Load_failed_Recipients();
            }
            // Tells the client which recipient panel to show once the update arrives.
            string script = "function f(){SwitchPanels('" + panelToShow + "', '0'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Show_viewMessage", script, true);

        }
        /// <summary>
        /// Folds rows that share a found user and formatted phone number into the last such row,
        /// moving up to two earlier rows into its Status2/Attempt2 and Status3/Attempt3 columns and
        /// removing them from the table.
        /// </summary>
        protected void CombineMultipleAttemptsForCalls(DataTable dt_data)
        {
            noArrows = true;
            // Marks all rows unchanged before rows are removed below.
            dt_data.AcceptChanges();
            DataRow[] curr_array;
            string curr_Found_User;
            string curr_Phone_Num;
            int loop_count = 0;
            // dt_data.Rows.Count is read on every pass, because rows are deleted inside the loop.
            for (int i = 0; i < dt_data.Rows.Count; i++)
            {
                curr_Found_User = dt_data.Rows[i]["FoundUser"].ToString();
                curr_Phone_Num = dt_data.Rows[i]["ContactInfo"].ToString();
                //Take Two Outs of the same user to the same number
                if (curr_Found_User != "0")//This is none user Skip NONE USER RECORDS DONT GET LAST ATTEMPT
                {
                    // Rows without a matched user (FoundUser "0") are never grouped.
                    loop_count = 0;
                    // Select matches on both FoundUser and ContactInfo text; matches come back in
                    // table order, which follows the query's ORDER BY by date and time.
                    curr_array = dt_data.Select("FoundUser = '" + curr_Found_User + "' AND ContactInfo = '" + curr_Phone_Num + "'");
                    // A single match needs no folding; a group turns the arrows on for the whole
                    // list.
                    if (curr_array.Length > 1)
                    {
                        noArrows = false;
                        // The last match in table order is kept as the visible row and receives
                        // the earlier attempts.
                        var lastRow = dt_data.Rows[dt_data.Rows.IndexOf(curr_array[curr_array.Length - 1])];
                        for (int b = 0; b < curr_array.Length; b++)
                        {
                            // With two matches the first is written as attempt 2 directly,
                            // skipping the attempt-3 slot.
                            if (curr_array.Length == 2)
                            {
                                loop_count = 1;
                            };
                            // With three or more, the first match fills the attempt-3 columns and
                            // the second fills attempt 2; a third pass hits the else and stops, so
                            // matches beyond the first two stay in the table for later passes.
                            if (loop_count == 0)
                            {
                                string status_3 = curr_array[b]["Status"].ToString();
                                string lastCommDate3 = curr_array[b]["LastCommunicationAttemptDate"].ToString(); ;
                                string lastCommTime3 = curr_array[b]["LastCommunicationAttemptTime"].ToString(); ;
                                if (!string.IsNullOrEmpty(lastCommDate3) && !string.IsNullOrEmpty(lastCommTime3))
                                {
                                    lastRow["LastCommunicationAttempt3"] = lastCommDate3 + " | " + lastCommTime3;
                                }
                                else if (!string.IsNullOrEmpty(lastCommDate3))
                                {
                                    lastRow["LastCommunicationAttempt3"] = lastCommDate3;
                                }
                                else if (!string.IsNullOrEmpty(lastCommTime3))
                                {
                                    lastRow["LastCommunicationAttempt3"] = lastCommTime3;
                                }
                                else
                                {
                                    lastRow["LastCommunicationAttempt3"] = "No Data Available";
                                }
                                lastRow["Status3"] = status_3;
                            }
                            else if (loop_count == 1)
                            {
                                // Empty date and time fall back to "No Data Available" so the
                                // expanded row always shows something.
                                string status_2 = curr_array[b]["Status"].ToString();
                                string lastCommDate2 = curr_array[b]["LastCommunicationAttemptDate"].ToString(); ;
                                string lastCommTime2 = curr_array[b]["LastCommunicationAttemptTime"].ToString(); ;
                                if (!string.IsNullOrEmpty(lastCommDate2) && !string.IsNullOrEmpty(lastCommTime2))
                                {
                                    lastRow["LastCommunicationAttempt2"] = lastCommDate2 + " | " + lastCommTime2;
                                }
                                else if (!string.IsNullOrEmpty(lastCommDate2))
                                {
                                    lastRow["LastCommunicationAttempt2"] = lastCommDate2;
                                }
                                else if (!string.IsNullOrEmpty(lastCommTime2))
                                {
                                    lastRow["LastCommunicationAttempt2"] = lastCommTime2;
                                }
                                else
                                {
                                    lastRow["LastCommunicationAttempt2"] = "No Data Available";
                                }
                                lastRow["Status2"] = status_2;
                            }
                            else
                            {
                                break;
                            }
                            // Each folded row is removed by its current index, since earlier
                            // removals shift indexes.
                            dt_data.Rows.RemoveAt(dt_data.Rows.IndexOf(curr_array[b]));
                            // Stepping i back one keeps the loop from skipping the row that moved
                            // into the current slot; at i 0 it cannot go lower.
                            if (i > 0)
                            {
                                i = i - 1;
                            }
                            // Two matches need only one fold, so the loop ends here.
                            if (curr_array.Length == 2)
                            {
                                break;
                            };
                            loop_count++;
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Fills attempt columns with random data: about 70% of rows get a second attempt at the
        /// current time, and of those about 40% also get a third.
        /// </summary>
        protected void Test_AddMultipleAttempst(DataTable dt)
        {
            Random random = new Random();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Next(100) gives 0 to 99, so values 30 to 99, 70 of 100, add a second attempt.
                if (random.Next(100) >= 30)
                {
                    noArrows = false;
                    dt.Rows[i]["LastCommunicationAttempt2"] = System.DateTime.Now.ToString("MM/dd/yyyy | hh:mm tt");
                    dt.Rows[i]["Status2"] = "Failed: 2nd attempt";
                    // Values 0 to 39, 40 of 100, add the third attempt.
                    if (random.Next(100) < 40)
                    {
                        dt.Rows[i]["LastCommunicationAttempt3"] = System.DateTime.Now.ToString("MM/dd/yyyy | hh:mm tt");
                        dt.Rows[i]["Status3"] = "Failed: 3rd attempt";
                    }
                }
            }
        }
        /// <summary>
        /// Shows the empty-state panel with the given title and text when the table has no rows,
        /// otherwise shows the message list; the last call in a request decides what is visible.
        /// </summary>
        protected void SetNoDataText(ref DataTable dt,string title,string copy)
        {
            if (dt.Rows.Count == 0)
            {
                pnl_all_messages.Style.Add("display", "none");
                pnl_no_data.Style.Add("display", "flex");
                lbl_no_data_title.Text = title; 
                lbl_no_data_copy.Text = copy;
            }
            else
            {
                pnl_all_messages.Style.Add("display", "block");
                pnl_no_data.Style.Add("display", "none");
            }
        }
        /// <summary>
        /// Rebuilds the applied-filter chips from the filter control: a status chip unless All is
        /// selected, type chips when only some types are checked, and a date chip when both dates
        /// are set.
        /// </summary>
        private void LoadFilteredBreadCrumbs()
        {
            string filter_items = multifilter.GetSelectedValue();
            div_page_header_wrapper.Style.Add("margin-bottom", "22px");
            applied_filters_wrapper.Style.Add("display", "none");
            
            // The All status needs no chip; the label still records the value.
            if (filter_items == "All")
            {
                filters_applied_status.Visible = false;
                applied_filter_status.Visible = false;
                lbl_applied_filter_status.Text = filter_items;
            }
            else
            {
                this.applied_filters_wrapper.Style.Add("display", "block");
                div_page_header_wrapper.Style.Add("margin-bottom", "12px");
                filters_applied_status.Visible = true;
                applied_filter_status.Visible = true;
                lbl_applied_filter_status.Text = filter_items;
            }
            // Every type chip is hidden first and only the selected ones are shown again below.
            filters_applied_type_email.Visible = false;
            applied_filter_type_email.Visible = false;
            filters_applied_type_text.Visible = false;
            applied_filter_type_text.Visible = false;
            filters_applied_text_to_voice.Visible = false;
            applied_filter_type_text_to_voice.Visible = false;
            filters_applied_voice.Visible = false;
            applied_filter_type_voice.Visible = false;
            ListItemCollection selectedItems = multifilter.GetSelectedItems();
            // All four types checked means no type filter, so no type chips are shown.
            if (selectedItems.Count != 4)
            {
                foreach (ListItem itm in selectedItems)
                {
                    if (itm.Text.ToString() == "Email")
                    {
                        this.applied_filters_wrapper.Style.Add("display", "block");
                        div_page_header_wrapper.Style.Add("margin-bottom", "12px");
                        filters_applied_type_email.Visible = true;
                        applied_filter_type_email.Visible = true;
                        lbl_applied_filter_type_email.Text = "Email";
                    }
                    if (itm.Text.ToString() == "Text")
                    {
                        this.applied_filters_wrapper.Style.Add("display", "block");
                        div_page_header_wrapper.Style.Add("margin-bottom", "12px");
                        filters_applied_type_text.Visible = true;
                        applied_filter_type_text.Visible = true;
                        lbl_applied_filter_type_text.Text = "Text";
                    }
                    if (itm.Text.ToString() == "Text-to-Voice phone call")
                    {
                        this.applied_filters_wrapper.Style.Add("display", "block");
                        div_page_header_wrapper.Style.Add("margin-bottom", "12px");
                        filters_applied_text_to_voice.Visible = true;
                        applied_filter_type_text_to_voice.Visible = true;
                        lbl_applied_filter_type_text_to_voice.Text = "Text-to-Voice phone call";
                    }
                    if (itm.Text.ToString() == "Voice recording")
                    {
                        this.applied_filters_wrapper.Style.Add("display", "block");
                        div_page_header_wrapper.Style.Add("margin-bottom", "12px");
                        filters_applied_voice.Visible = true;
                        applied_filter_type_voice.Visible = true;
                        lbl_applied_filter_type_voice.Text = "Voice recording";
                    }
                }
            }
            //DATE
            string fromDate = multifilter.from_Date;
            string toDate = multifilter.to_Date;

            // A date chip needs both ends; a one-sided range still filters in LoadFilters but
            // shows no chip.
            if (!String.IsNullOrEmpty(toDate) && !String.IsNullOrEmpty(fromDate))
            {
                this.applied_filters_wrapper.Style.Add("display", "block");
                div_page_header_wrapper.Style.Add("margin-bottom", "12px");
                filters_applied_date_range.Visible = true;
                applied_filter_date_range.Visible = true;
                lbl_applied_filter_date_range.Text = fromDate + " - " + toDate;
            }
            else
            {
                filters_applied_date_range.Visible = false;
                applied_filter_date_range.Visible = false;
            }

        }

        /// <summary>
        /// Handles removing one applied-filter chip, identified by a hidden field, then reapplies
        /// filters and reopens the chosen panel.
        /// </summary>
        protected void lb_hdn_fliter_trigger_Click(object sender, EventArgs e)
        {
            // Status resets to All, a type chip flips that type's checkbox, Searched drops the
            // search chip and session search keys, and Date restores the original range.
            switch (hdn_filter_id_clicked.Value)
            {
                case "Status":
                    multifilter.SetSelectedValue("All");
                    break;
                case "Email":
                    updateCheckboxes(hdn_filter_id_clicked.Value);
                    break;
                case "Text":
                    updateCheckboxes(hdn_filter_id_clicked.Value);
                    break;
                case "Text-to-Voice":
                    updateCheckboxes(hdn_filter_id_clicked.Value);
                    break;
                case "Voice":
                    updateCheckboxes(hdn_filter_id_clicked.Value);
                    break;
                // Clearing both session keys keeps LoadFilters and LoadSearchRecords from treating
                // the page as a search result.
                case "Searched":
                    filters_applied_searched.Visible = false;
                    applied_filter_searched.Visible = false;
                    Session["MessageID"] = "";
                    Session["MessageType"] = "";
                    break;
                // The original dates come from the filter control's own stored values.
                case "Date":
                    multifilter.from_Date = multifilter.orig_from_Date;
                    multifilter.to_Date = multifilter.orig_to_Date;
                    break;
            }

            // Always runs with displaySearched false, so the panel comes from the status radios
            // even when the searched chip was removed.
            LoadFilterChange();

            string script = "function f(){SwitchPanels('" + multifilter.GetSelectedValue() + "', '1'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Show_viewMessage", script, true);
        }

        /// <summary>
        /// Flips the Selected flag of the matching type among the currently selected items; chip
        /// names such as "Voice" map to the longer checkbox text "Voice recording".
        /// </summary>
        private void updateCheckboxes(string CheckboxToChange)
        {
            ListItemCollection selectedItems = multifilter.GetSelectedItems();
            // Only selected items are iterated, so in practice the flip deselects the type whose
            // chip was removed.
            foreach (ListItem itm in selectedItems)
            {
                if (itm.Text.ToString() == "Email" && CheckboxToChange == "Email")
                {
                    itm.Selected = !itm.Selected;
                }
                if (itm.Text.ToString() == "Text" && CheckboxToChange == "Text")
                {
                    itm.Selected = !itm.Selected;
                }
                if (itm.Text.ToString() == "Text-to-Voice phone call" && CheckboxToChange == "Text-to-Voice")
                {
                    itm.Selected = !itm.Selected;
                }
                if (itm.Text.ToString() == "Voice recording" && CheckboxToChange == "Voice")
                {
                    itm.Selected = !itm.Selected;
                }
            }
        }

    }
}
