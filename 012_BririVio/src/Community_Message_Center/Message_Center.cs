/*
 * Queues and delivers community messages by SMS, text-to-speech call, recorded call and email,
 * keeping message, queue and log rows in MySQL and sending SMS and calls through Twilio.
 * SendMessages picks recipients for one channel and hands them to SMSSend, MakeACall,
 * SendRecordedCall or SendEmails. Those senders create message rows, add one
 * community_message_center_queue row per recipient and write an HTML summary log.
 * SendTheSMSMessages, SendThePhoneMessages and SendTheEmailMessages then read that queue, gate
 * each row by time, attempts and call status, record the attempt before sending, and log and
 * delete rows. SendResultEmails mails each sender a summary once a message's queue has drained.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Web;
using GalmeNia;
using TelmeLio;
using SolviVex;
using System.Net;
using System.Linq;
using System.Net.Mail;
using Twilio.Clients;
using MySql.Data.MySqlClient;
using BririVio;
using ApiException = Twilio.Exceptions.ApiException;

namespace Community_Message_Center
{
    /// <summary>
    /// Every member is static, so the methods share data only through the database tables, the
    /// DataTables passed between them, the public static settings fields and the attachment-cleanup
    /// throttle.
    /// </summary>
    public class Message_Center
    {
        /// <summary>
        /// Codes written to the MessageType column of queue and recipient rows. The workers split
        /// the queue by these values: Get_Queued_SMS_Messages reads 1, Get_Queued_Phone_Messages
        /// reads 2, 3 and 4, and Get_Queued_Email_Messages reads 5. Email messages live in their
        /// own table, which is why several methods choose a table by comparing against
        /// MessageTypeEmail.
        /// </summary>
        public const short MessageTypeText = 1;
        public const short MessageTypeTextPhoneCall = 2;
        public const short MessageTypeSavedRecordedPhoneCall = 3;
        public const short MessageTypeUnsavedRecordedPhoneCall = 4;
        public const short MessageTypeEmail = 5;

        /// <summary>
        /// Values for the MessageStatus column of a message row. The message inserts write
        /// Scheduled, and UpdateMessageLastAttemptTime moves the row through the attempt values to
        /// Completed as its queue rows are worked.
        /// </summary>
        public const short MessageStatus_Scheduled_ID = 1;
        public const short MessageStatus_1st_Attempt_ID = 2;
        public const short MessageStatus_2nd_Attempt_ID = 3;
        public const short MessageStatus_3rd_Attempt_ID = 4;
        public const short MessageStatus_Completed_ID = 5;
        public const short MessageStatus_Stopped_ID = 6;

        public static short MaxCallAttempts = 3;
        /// <summary>
        /// Written as the UserType of every queue row that both insert methods create; the senders
        /// carry it from the queue row into the SMS, call and email log tables.
        /// </summary>
        public static short CommunityMessageUserType = 1;
        /// <summary>
        /// Length at which SendMyTextMessage stops sending the text itself. The opt-out suffix it
        /// appends is 23 characters, so a 107-character message reaches 130 and is replaced by the
        /// suffix plus a link, while a 106-character message goes out whole.
        /// </summary>
        public static int longSMSLenCut = 130;
        /// <summary>
        /// Base address that the TwiML call paths put in front of the configured bin id, so
        /// MakeCallFromTwiMLQueue and SpeakCallFromTwiMLQueue build their call URL as this prefix,
        /// the trimmed bin id and a query string.
        /// </summary>
        public static string TwilitoTwilmlURL = "https://handler.twilio.com/twiml/";
        /// <summary>
        /// Last run time of RemoveOldAttachments per database name, kept for the life of the
        /// process in a ConcurrentDictionary shared by every caller.
        /// </summary>
        private static readonly ConcurrentDictionary<string, DateTime> lastAttachmentCleanup = new ConcurrentDictionary<string, DateTime>();

        /// <summary>
        /// Reduces a comma list to the entries that parse as long, trimmed, so only numbers reach
        /// the IN clause built in SendMessages. Example: " 12, x,7" becomes "12,7". Null or empty
        /// input is returned as it came.
        /// </summary>
        private static string SanitizeIdList(string idList)
        {
            if (string.IsNullOrEmpty(idList))
                return idList;
            return string.Join(",", idList.Split(',').Select(s => s.Trim()).Where(s => long.TryParse(s, out _)));
        }

        /// <summary>
        /// Escapes quotes and backslashes with MySqlHelper.EscapeString for values placed inside
        /// single-quoted SQL literals; null becomes an empty string, so an absent value is stored
        /// as ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Entry point for one send request. It builds a WHERE clause from the selection mode and
        /// loads one row per verified address or number for the chosen channel into dt_Users. It
        /// then either only reports the count (sendit false) or hands the rows to the channel's
        /// sender, which fills dv_sent and dv_not_sent. statusCode is OK whether or not rows were
        /// found; callers read the outcome from the status and message of the sent-message object.
        /// </summary>
        public static CalneRex.MessageCenter.ReturnMessageClass SendMessages(CalneRex.MessageCenter.SendMessageClass SendMessagesData, string SendLocation, string SenderType, string RecipientsIDs, bool is_send_senders_copy, MySqlConnection myConnection, out DataTable dt_Users, out DataView dv_sent, out DataView dv_not_sent)
        {

            CalneRex.MessageCenter.SentMessageClass sentMessageClass = new CalneRex.MessageCenter.SentMessageClass();
            CalneRex.MessageCenter.ReturnMessageClass returnMessageClass = new CalneRex.MessageCenter.ReturnMessageClass();
            // Table names for the recipient queries below; the users table is joined to the emails
            // table or the phones table depending on the channel.
            string Community_Message_Center_Users = "Community_Message_Center_Users";
            string Community_Message_Center_Phones = "Community_Message_Center_Phones";
            string Community_Message_Center_Emails = "Community_Message_Center_Emails";

            // The out views get a value up front because the preview path and the zero-row path
            // never call a sender that would assign them.
            dv_sent = new DataView();
            dv_not_sent = new DataView();

            string selectedMesgType = SendMessagesData.selectedMesgType;
            string selected = SendMessagesData.selected;
            string sendit = SendMessagesData.sendit;
            string current_school_year = SendMessagesData.current_school_year;


            string selected_text = "";

            DateTime dt = DateTime.Now;
            string sent_time = dt.Date.ToString("yyyy-MM-dd");
            string building_num = SendMessagesData.buildingNum;

            // School years arrive as four digits such as "2425", and this turns the first two into
            // 2024. A value shorter than two characters or containing non-digits makes Substring
            // or Convert throw before any query runs.
            int current_year = Convert.ToInt16("20" + current_school_year.Substring(0, 2));
            string whereCommand = "";
            // Selection modes: A takes every verified user, while R and G restrict to the listed
            // user ids. Any other value leaves whereCommand empty.
            switch (selected)
            {
                case "A": //All
                    _ = SendMessagesData.student_from;
                    _ = SendMessagesData.student_to;
                    whereCommand = "WHERE u.IsVerified = 1 ";
                    selected_text = "By All Community Users";
                    break;
                case "R": //Random
                    // The raw list is reduced to numeric ids both for the IN clause and for
                    // selected_text, which later appears in the summary log.
                    string selectedListR = SanitizeIdList(SendMessagesData.select_student_id_list);
                    whereCommand = "WHERE u.UserAutoSequenceID IN (" + selectedListR + ") ";
                    selected_text = "By Random - Community UsersIDs:  " + selectedListR;
                    break;
                case "G": //Group
                    string selectedListG = SanitizeIdList(SendMessagesData.select_student_id_list);
                    whereCommand = "WHERE u.UserAutoSequenceID IN (" + selectedListG + ") ";
                    selected_text = "By Group - Community UsersIDs:  " + selectedListG;
                    break;
                default:
                    break;
            }


            string dt_users_Command = "";

            string dt_users_Command_SELECT_UserAutoSequenceID_ZENRETIX_SELECTED_USERS_Auto_Sequence_ID = "SELECT u.UserAutoSequenceID, u.FirstName, u.LastName, CONCAT(u.LastName, ', ', IFNULL(u.FirstName, '')) AS FullName FROM " + Community_Message_Center_Users + " u " + whereCommand;

            // Email recipients: one row per verified address joined to its user, so a user with
            // two verified addresses appears twice. Sent, EmailField, Reason and PhoneNum are
            // placeholder columns, so the sent and not-sent tables that SendEmails clones from
            // this one already have every column it fills. MessageCenterLang carries the user's
            // language for matching against the language versions.
            if (selectedMesgType.Equals("E"))
            {
                dt_users_Command = "SELECT DISTINCT " +
                    "CAST(IFNULL(e.UserAutoSequenceID, 0) AS CHAR) AS UserAutoSequenceID " +
                    ", CAST(IFNULL(e.EmailAutoSequenceID, 0) AS CHAR) AS EmailAutoSequenceID " +
                    ", CONCAT(u.LastName, ', ', u.FirstName) AS FullName " +
                    ", e.Email AS Email " +
                    ", 0 AS Sent " +
                    ", SPACE(6) AS EmailField " +
                    ", SPACE(40) AS Reason " +
                    ", '' AS PhoneNum " + //For general purposes, so phone number empty
                    ", u.MessageCenterLang " + //Preferred language of the user
                    "FROM " + Community_Message_Center_Emails + " e " +
                    "JOIN " + Community_Message_Center_Users + " u " +
                    "ON e.UserAutoSequenceID = u.UserAutoSequenceID " + whereCommand +
                    "AND e.IsVerified = 1 " +
                    "ORDER BY e.UserAutoSequenceID, e.EmailAutoSequenceID ASC;";
            }
            else if (selectedMesgType.Equals("T"))
            {
                // SMS recipients: numbers with IsSMSVerified set. The empty Email column keeps the
                // column layout the same as the email query, so the shared result handling can
                // read both.
                dt_users_Command = "SELECT DISTINCT " +
                    "p.UserAutoSequenceID " +
                    ", CAST(IFNULL(PhoneAutoSequenceID, 0) AS CHAR) AS PhoneAutoSequenceID " +
                    ", CONCAT(u.LastName, ', ', u.FirstName) AS FullName " +
                    ", 0 AS Sent " +
                    ", SPACE(40) AS Reason " +
                    ", p.Number AS PhoneNum " +
                    ", '' AS Email " + //For general purposes, so emails empty
                    ", u.MessageCenterLang " + //Preferred language of the user
                    "FROM " + Community_Message_Center_Phones + " p " +
                    "JOIN " + Community_Message_Center_Users + " u " +
                    "ON p.UserAutoSequenceID = u.UserAutoSequenceID " + whereCommand +
                    "AND p.IsSMSVerified = 1 " +
                    "ORDER BY p.UserAutoSequenceID;";
            }
            else if (selectedMesgType.Equals("P") || selectedMesgType.Equals("R"))
            {
                // Call recipients for both text-to-speech (P) and recorded (R) calls: numbers with
                // IsVoiceVerified set, in the same column layout as the SMS query.
                dt_users_Command = "SELECT DISTINCT " +
                    "p.UserAutoSequenceID " +
                    ", CAST(IFNULL(PhoneAutoSequenceID, 0) AS CHAR) AS PhoneAutoSequenceID " +
                    ", CONCAT(u.LastName, ', ', u.FirstName) AS FullName " +
                    ", 0 AS Sent " +
                    ", SPACE(40) AS Reason " +
                    ", p.Number AS PhoneNum " +
                    ", '' AS Email " + //For general purposes, so emails empty
                    ", u.MessageCenterLang " + //Preferred language of the user
                    "FROM " + Community_Message_Center_Phones + " p " +
                    "JOIN " + Community_Message_Center_Users + " u " +
                    "ON p.UserAutoSequenceID = u.UserAutoSequenceID " + whereCommand +
                    "AND p.IsVoiceVerified = 1 " +
                    "ORDER BY p.UserAutoSequenceID;";
            }

            // Starts empty, so an unrecognised channel letter, which leaves the command blank,
            // falls through to the 0 records found branch instead of running a query.
            dt_Users = new DataTable();

            if (dt_users_Command != "")
            {
                dt_Users = DataAccess_thread_safe.RunSqlQuerywithDataTable(dt_users_Command, myConnection);
            }

            // Counts rows, not people: with email, a user with two verified addresses adds two to
            // the total.
            int total = dt_Users.Rows.Count;

            if (total > 0)
            {
                // sendit is parsed with Convert.ToBoolean, so "true" or "false" in any case works,
                // null counts as false and any other text throws. False means a preview: only the
                // count is returned and nothing is written.
                if (!Convert.ToBoolean(sendit))
                {
                    // Preview text: 7 rows give "7 user record(s) found."; the email and non-email
                    // branches produce the same wording.
                    sentMessageClass.status = "1";
                    if (selectedMesgType.Equals("E"))
                    {
                        sentMessageClass.message = "";

                        if (total > 0)
                            sentMessageClass.message += total.ToString() + " user ";
                        sentMessageClass.message += "record(s) found.";
                    }
                    else
                    {
                        if (total > 0)
                            sentMessageClass.message += total.ToString() + " user ";
                        sentMessageClass.message += "record(s) found.";
                    }
                }
                else
                {
                    // Fewer than 10 rows turns the result email off. The flag is passed on to
                    // message-row creation. Where it reaches Generate_Community_MessageID or
                    // Generate_Community_EmailMessageID, false stamps ResultEmailDateSent with
                    // NOW(), and SendResultEmails then skips that message. So with 9 recipients no
                    // summary is mailed, and with 10 recipients one is.
                    bool is_send_result_email = true;

                    if (total < 10)
                    {
                        is_send_result_email = false;
                    }

                    // Dispatch by channel letter: T is text, P is a text-to-speech call, R is a
                    // recorded call and E is email. Each sender returns its own status and message
                    // and assigns the two out views.
                    if (selectedMesgType.Equals("T"))
                    {
                        sentMessageClass = SMSSend(dt_Users, SendMessagesData, current_school_year, selected_text, SendLocation, is_send_result_email, SenderType, RecipientsIDs, myConnection, out dv_sent, out dv_not_sent);
                    }
                    else if (selectedMesgType.Equals("P"))
                    {
                        sentMessageClass = MakeACall(dt_Users, SendMessagesData, current_school_year, selected_text, SendLocation, is_send_result_email, SenderType, RecipientsIDs, myConnection, out dv_sent, out dv_not_sent);
                    }
                    else if (selectedMesgType.Equals("R"))
                    {
                        sentMessageClass = SendRecordedCall(dt_Users, SendMessagesData, current_school_year, selected_text, SendLocation, is_send_result_email, SenderType, RecipientsIDs, myConnection, out dv_sent, out dv_not_sent);
                    }
                    else if (selectedMesgType.Equals("E"))
                    {
                        sentMessageClass = SendEmails(dt_Users, SendMessagesData, current_school_year, selected_text, SendLocation, SenderType, RecipientsIDs, is_send_result_email, is_send_senders_copy, myConnection, out dv_sent, out dv_not_sent);
                    }
                }
                // dt_Data is filled only here; in the zero-row case below it keeps its default.
                returnMessageClass.statusCode = "OK";
                returnMessageClass.dt_Data = sentMessageClass;
            }
            else
            {
                // Nothing matched: status is 0, statusCode is still OK, and dt_Users is returned
                // empty.
                sentMessageClass.status = "0";
                sentMessageClass.message = "0 records found.";
                returnMessageClass.statusCode = "OK";
            }

            return returnMessageClass;
        }


        /// <summary>
        /// Builds a new MySqlConnection from DataAccess.ConnectionString() and delegates.
        /// SendRecordedCall uses this overload, so its message row is written through a different
        /// connection object from the one SendMessages was given.
        /// </summary>
        public static int Generate_Community_MessageID(string ZENRETIXUserName, string ZENRETIXUserID, string message_title, string messageText, string recordingUrl, string SendLocation, bool is_send_result_email, short MessageType, string SenderType, string RecipientsIDs, string totalMessagesQueued)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return Generate_Community_MessageID(ZENRETIXUserName, ZENRETIXUserID, message_title, messageText, recordingUrl, SendLocation, is_send_result_email, MessageType, SenderType, RecipientsIDs, totalMessagesQueued, myConnection);
        }

        /// <summary>
        /// Creates one non-grouped message row and returns its AutoSequenceID, which queue rows
        /// store as message_ID. Steps: pick a token that is not already in the messages table, cut
        /// and clean the text fields, insert the row with status Scheduled, make the row its own
        /// group, then add recipient rows unless SenderType is A.
        /// </summary>
        public static int Generate_Community_MessageID(string ZENRETIXUserName, string ZENRETIXUserID, string message_title, string messageText, string recordingUrl, string SendLocation, bool is_send_result_email, short MessageType, string SenderType, string RecipientsIDs, string totalMessagesQueued, MySqlConnection myConnection)
        {
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_recipients = "community_message_center_recipients";
            int new_Msg_id;
            int MessageToken_length = 6;

            //Add MessageToken
            string MessageToken = RandomPassword_thread_safe.GenerateRandomToken(MessageToken_length);

            DataTable dtMessageToken;

            // The token lookup uses COLLATE utf8mb4_bin, so matching is exact and case-sensitive:
            // "aB3xYz" and "AB3XYZ" count as different tokens. The loop draws a new 6-character
            // token until no message row has it. SendMyTextMessage later puts this token in the
            // short SMS link.
            dtMessageToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, message FROM " + community_message_center_messages + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

            while (dtMessageToken.Rows.Count > 0)
            {
                MessageToken = RandomPassword_thread_safe.GenerateRandomToken(MessageToken_length);
                dtMessageToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, message FROM " + community_message_center_messages + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);
            }

            // Fields are cut before cleaning: the user name to 45 characters, the message text to
            // 1001 and SendLocation to 55, while the title is only cleaned. Each value must be
            // non-null, since Length and Substring are called on it.
            ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
            messageText = Common_thread_safe.StringCleaner(messageText.Substring(0, Math.Min(messageText.Length, 1001)));
            message_title = Common_thread_safe.StringCleaner(message_title);
            SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));
            // ResultEmailDateSent NULL marks the message as still owing its sender a result email;
            // NOW() marks that duty as done, so SendResultEmails never selects the row.
            string is_send_result_email_string = "NULL";

            if (!is_send_result_email)
            {
                is_send_result_email_string = "NOW()";
            }

            // Inserts the message with status Scheduled and returns the new identity. Values
            // cleaned above are quoted as they are and the rest go through EscapeSqlText;
            // TotalMessagesQueued is stored from the caller's string.
            new_Msg_id = DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + community_message_center_messages + " (" +
                "MessageToken , MessageType , ZENRETIXUser , ZENRETIXUserID , Title , message , recordingUrl , SendLocation , ResultEmailDateSent , UpdateDate , MessageStatus, TotalMessagesQueued, MessageStatusUpdateDate)" +
                " VALUES('" + MessageToken + "', " + MessageType.ToString() + ", '" + ZENRETIXUserName + "', '" + EscapeSqlText(ZENRETIXUserID) + "', '" + message_title + "', '" +
                messageText + "', '" + EscapeSqlText(recordingUrl) + "', '" + SendLocation + "', " + is_send_result_email_string + ", NOW(), " + MessageStatus_Scheduled_ID.ToString() + ", '" + EscapeSqlText(totalMessagesQueued) + "', NOW())", myConnection);

            // MessageGroupID added to catch and identify group associations
            DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + community_message_center_messages + " SET MessageGroupID=" + new_Msg_id.ToString() + " WHERE AutoSequenceID = " + new_Msg_id.ToString() + ";", myConnection);

            // Recipient rows are skipped when SenderType is A. Otherwise one multi-row INSERT is
            // built from the ids that parse as long. For example, RecipientsIDs "4,9,x" with type
            // 3, message 120 and SenderType R gives (3,120,'R',4),(3,120,'R',9).
            if (SenderType != "A")
            {
                string Recipientsql = "INSERT INTO " + community_message_center_recipients + "(MessageType,MessageID,SenderType,RecipientID) VALUES ";
                string[] individualUserAutoSequenceIDs = RecipientsIDs.Split(',');
                foreach (string individualUserAutoSequenceID in individualUserAutoSequenceIDs)
                {
                    if (long.TryParse(individualUserAutoSequenceID, out _))
                    {
                        Recipientsql = Recipientsql + "(" + MessageType.ToString() + "," + new_Msg_id.ToString() + ",'" + SenderType + "'," + individualUserAutoSequenceID + "),";
                    }
                }
                // Drops the comma left after the last value tuple before the semicolon is added.
                Recipientsql = Recipientsql.Remove(Recipientsql.Length - 1, 1);
                Recipientsql = Recipientsql + ";";
                DataAccess_thread_safe.RunNonQueryTransaction(Recipientsql, myConnection);
            }

            return new_Msg_id;
        }


        // Allows for the specification of the MessageGroupID as well as the LanguageCode
        public static int Generate_Community_MessageID(int MessageGroupID, string ZENRETIXUserName, string ZENRETIXUserID, string message_title, string messageText, string recordingUrl, string SendLocation, bool is_send_result_email, short MessageType, string SenderType, string RecipientsIDs, string LanguageCode)
        {
            // Builds a new MySqlConnection from DataAccess.ConnectionString() and delegates to the
            // overload below.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return Generate_Community_MessageID(MessageGroupID, ZENRETIXUserName, ZENRETIXUserID, message_title, messageText, recordingUrl, SendLocation, is_send_result_email, MessageType, SenderType, RecipientsIDs, LanguageCode, myConnection);
        }
        /// <summary>
        /// Grouped variant: the caller supplies MessageGroupID and LanguageCode, so several
        /// language versions of one send can share a group. Unlike the non-grouped overload, it
        /// does not rewrite MessageGroupID to its own id and does not write TotalMessagesQueued.
        /// The SMS and call senders later set TotalMessagesQueued for each version they read back.
        /// </summary>
        public static int Generate_Community_MessageID(int MessageGroupID, string ZENRETIXUserName, string ZENRETIXUserID, string message_title, string messageText, string recordingUrl, string SendLocation, bool is_send_result_email, short MessageType, string SenderType, string RecipientsIDs, string LanguageCode, MySqlConnection myConnection)
        {

            /* define variables locally for later use*/
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_recipients = "community_message_center_recipients";
            int new_Msg_id;
            int MessageToken_length = 6;

            //Add MessageToken
            string MessageToken = RandomPassword_thread_safe.GenerateRandomToken(MessageToken_length);

            DataTable dtMessageToken;

            // Same case-sensitive token search as the non-grouped overload. Because both overloads
            // check the same messages table, their tokens do not collide with each other.
            dtMessageToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, message FROM " + community_message_center_messages + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

            while (dtMessageToken.Rows.Count > 0)
            {
                MessageToken = RandomPassword_thread_safe.GenerateRandomToken(MessageToken_length);
                dtMessageToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, message FROM " + community_message_center_messages + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);
            }

            // Same cutting as the non-grouped overload: 45, 1001 and 55 characters, with the title
            // only cleaned.
            ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
            messageText = Common_thread_safe.StringCleaner(messageText.Substring(0, Math.Min(messageText.Length, 1001)));
            message_title = Common_thread_safe.StringCleaner(message_title);
            SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));
            // NULL leaves the result email pending for SendResultEmails; NOW() marks it done.
            string is_send_result_email_string = "NULL";

            if (!is_send_result_email)
            {
                is_send_result_email_string = "NOW()";
            }

            // MessageGroupID goes in as given, so passing the id of an earlier row links this
            // version to that row.
            new_Msg_id = DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " +
                community_message_center_messages + " " +
                "(MessageGroupID,LanguageCode,MessageToken , MessageType , ZENRETIXUser , ZENRETIXUserID , Title , message , recordingUrl , SendLocation , ResultEmailDateSent , UpdateDate , MessageStatus, MessageStatusUpdateDate) " +
                "VALUES" +
                "(" + MessageGroupID.ToString() + ",'" + EscapeSqlText(LanguageCode) + "','" + MessageToken + "', " + MessageType.ToString() + ", '" + ZENRETIXUserName + "', '" + EscapeSqlText(ZENRETIXUserID) + "', '" + message_title + "', '" +
                messageText + "', '" + EscapeSqlText(recordingUrl) + "', '" + SendLocation + "', " + is_send_result_email_string + ", NOW(), " + MessageStatus_Scheduled_ID.ToString() + ", NOW()" + ")"
                , myConnection);

            // Callers are in charge of controlling the integrity of the message group. This function is told what value to place in
            // the message group field.

            /* if the sender type == All then no member wanted to get a response, therefore we do not insert recipients for results */
            if (SenderType != "A")
            {
                // Recipient rows are built as in the non-grouped overload and tagged with this
                // version's message id; they are skipped when SenderType is A.
                string Recipientsql = "INSERT INTO " + community_message_center_recipients + "(MessageType,MessageID,SenderType,RecipientID) VALUES ";
                string[] individualUserAutoSequenceIDs = RecipientsIDs.Split(',');
                foreach (string individualUserAutoSequenceID in individualUserAutoSequenceIDs)
                {
                    if (long.TryParse(individualUserAutoSequenceID, out _))
                    {
                        Recipientsql = Recipientsql + "(" + MessageType.ToString() + "," + new_Msg_id.ToString() + ",'" + SenderType + "'," + individualUserAutoSequenceID + "),";
                    }
                }
                Recipientsql = Recipientsql.Remove(Recipientsql.Length - 1, 1);
                Recipientsql = Recipientsql + ";";
                DataAccess_thread_safe.RunNonQueryTransaction(Recipientsql, myConnection);
            }

            return new_Msg_id;
        }

        /// <summary>
        /// Builds a new MySqlConnection from DataAccess.ConnectionString() and delegates.
        /// </summary>
        public static int Generate_Community_EmailMessageID(int MessageGroupID, string ZENRETIXUserName, string ZENRETIXUserID, string Sent_from_email_address, string Reply_to_email, string Cc_email_address, string Bcc_email, int IsHTML, string message_title, string Subject,
            string Message_body, string Email_Attachment1_Name, string Email_Attachment1, string Email_Attachment2_Name, string Email_Attachment2,
            string Email_Attachment3_Name, string Email_Attachment3, string Email_Attachment4_Name, string Email_Attachment4, string SendLocation, bool is_send_result_email, string current_building_name, string SenderType, string RecipientsIDs, string LanguageCode, int totalMessagesToBeQueued)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return Generate_Community_EmailMessageID(MessageGroupID, ZENRETIXUserName, ZENRETIXUserID, Sent_from_email_address, Reply_to_email, Cc_email_address,
                Bcc_email, IsHTML, message_title, Subject, Message_body, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name,
                Email_Attachment2, Email_Attachment3_Name, Email_Attachment3, Email_Attachment4_Name, Email_Attachment4, SendLocation, is_send_result_email, current_building_name, SenderType, RecipientsIDs, LanguageCode, totalMessagesToBeQueued, myConnection);
        }

        /// <summary>
        /// Creates one row in the email messages table and returns its id. Text fields are cleaned,
        /// and attachments are stored by a second, parameterised UPDATE as binary decoded from
        /// base64. A MessageGroupID of 0 makes the row start its own group, and recipient rows are
        /// added unless SenderType is A. The four attachment strings must be non-null; empty
        /// strings mark unused slots.
        /// </summary>
        public static int Generate_Community_EmailMessageID(int MessageGroupID, string ZENRETIXUserName, string ZENRETIXUserID, string Sent_from_email_address, string Reply_to_email, string Cc_email_address, string Bcc_email, int IsHTML, string message_title, string Subject,
            string Message_body, string Email_Attachment1_Name, string Email_Attachment1, string Email_Attachment2_Name, string Email_Attachment2,
            string Email_Attachment3_Name, string Email_Attachment3, string Email_Attachment4_Name, string Email_Attachment4, string SendLocation, bool is_send_result_email, string current_building_name, string SenderType, string RecipientsIDs, string LanguageCode, int totalMessagesToBeQueued, MySqlConnection myConnection)
        {
            /* local variables */
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_recipients = "community_message_center_recipients";
            int new_Msg_id;


            int MessageToken_length = 6;

            //Add MessageToken
            string MessageToken = RandomPassword_thread_safe.GenerateRandomToken(MessageToken_length);

            DataTable dtMessageToken;

            // Token uniqueness is checked against the email messages table only, so an email
            // message and a non-email message can end up with the same token.
            dtMessageToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, Message_body, SchoolName FROM " + community_message_center_email_messages + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

            while (dtMessageToken.Rows.Count > 0)
            {
                MessageToken = RandomPassword_thread_safe.GenerateRandomToken(MessageToken_length);
                dtMessageToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, Message_body, SchoolName FROM " + community_message_center_email_messages + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);
            }

            // Only the user name (45), the building name (255) and SendLocation (55) are cut to
            // length; the addresses, subject, title, body and attachment names are cleaned at full
            // length.
            ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
            Sent_from_email_address = Common_thread_safe.StringCleaner(Sent_from_email_address);
            Reply_to_email = Common_thread_safe.StringCleaner(Reply_to_email);
            Cc_email_address = Common_thread_safe.StringCleaner(Cc_email_address);
            Bcc_email = Common_thread_safe.StringCleaner(Bcc_email);
            Subject = Common_thread_safe.StringCleaner(Subject);
            message_title = Common_thread_safe.StringCleaner(message_title);
            Message_body = Common_thread_safe.StringCleaner(Message_body);
            Email_Attachment1_Name = Common_thread_safe.StringCleaner(Email_Attachment1_Name);
            Email_Attachment2_Name = Common_thread_safe.StringCleaner(Email_Attachment2_Name);
            Email_Attachment3_Name = Common_thread_safe.StringCleaner(Email_Attachment3_Name);
            Email_Attachment4_Name = Common_thread_safe.StringCleaner(Email_Attachment4_Name);
            current_building_name = Common_thread_safe.StringCleaner(current_building_name.Substring(0, Math.Min(current_building_name.Length, 255)));
            SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));
            // NULL keeps the result email pending; NOW() suppresses it.
            string is_send_result_email_string = "NULL";

            if (!is_send_result_email)
            {
                is_send_result_email_string = "NOW()";
            }

            // TotalMessagesQueued starts as the caller's expected count; SendEmails later
            // overwrites it with the number actually queued for each version it reads back.
            new_Msg_id = DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + community_message_center_email_messages + " " +
                "(MessageGroupID, LanguageCode,MessageToken , ZENRETIXUser , ZENRETIXUserID , Sent_from_email_address , Reply_to_email , Cc_email_address , Bcc_email , IsHTML , Title , Subject , " +
                "Message_body , SchoolName , SendLocation , ResultEmailDateSent , UpdateDate , MessageStatus, TotalMessagesQueued, MessageStatusUpdateDate)" +
                " VALUES('" + MessageGroupID + "', '" + EscapeSqlText(LanguageCode) + "', '" + MessageToken + "', '" + ZENRETIXUserName + "', '" + EscapeSqlText(ZENRETIXUserID) + "', '" + Sent_from_email_address + "', '" +
                Reply_to_email + "', '" + Cc_email_address + "', '" + Bcc_email + "', " + IsHTML.ToString() + ", '" + message_title + "', '" + Subject + "', '" +
                Message_body + "', '" + current_building_name + "', '" + SendLocation + "', " + is_send_result_email_string + ", NOW(), " + MessageStatus_Scheduled_ID.ToString() + "," + totalMessagesToBeQueued.ToString() + ",NOW())", myConnection);

            // When no MessageGroupID is given, the new message starts its own group
            if (MessageGroupID == 0)
            {
                // The row becomes a group of its own, with MessageGroupID set to its own
                // AutoSequenceID, as in the non-grouped message overload.
                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + community_message_center_email_messages + " SET MessageGroupID=" + new_Msg_id.ToString() + " WHERE AutoSequenceID = " + new_Msg_id.ToString() + ";", myConnection);
            }
            // Any non-empty attachment triggers an UPDATE that writes all four slots.
            // Convert.FromBase64String turns an empty string into an empty array, so unused slots
            // are stored as zero-length values. Text that is not valid base64 throws after the
            // message row has already been inserted.
            if (Email_Attachment1.Length > 0 || Email_Attachment2.Length > 0 || Email_Attachment3.Length > 0 || Email_Attachment4.Length > 0)
            {
                MySqlCommand myCommand = new MySqlCommand();

                byte[] Email_Attachment1_byte = Convert.FromBase64String(Email_Attachment1);
                byte[] Email_Attachment2_byte = Convert.FromBase64String(Email_Attachment2);
                byte[] Email_Attachment3_byte = Convert.FromBase64String(Email_Attachment3);
                byte[] Email_Attachment4_byte = Convert.FromBase64String(Email_Attachment4);

                // Parameters carry the binary content and the names, so the attachment bytes do
                // not pass through the string-built SQL used elsewhere in this method; UpdateDate
                // is refreshed in the same statement.
                myCommand.CommandText = "UPDATE " + community_message_center_email_messages + " SET " +
                    "Email_Attachment1_Name = @Email_Attachment1_Name , " +
                    "Email_Attachment1 = @Email_Attachment1 , " +
                    "Email_Attachment2_Name = @Email_Attachment2_Name , " +
                    "Email_Attachment2 = @Email_Attachment2 , " +
                    "Email_Attachment3_Name = @Email_Attachment3_Name , " +
                    "Email_Attachment3 = @Email_Attachment3 , " +
                    "Email_Attachment4_Name = @Email_Attachment4_Name , " +
                    "Email_Attachment4 = @Email_Attachment4 , " +
                    "UpdateDate = NOW() " +
                    "WHERE AutoSequenceID = @AutoSequenceID;";

                myCommand.Parameters.AddWithValue("@Email_Attachment1_Name", Email_Attachment1_Name);
                myCommand.Parameters.AddWithValue("@Email_Attachment1", Email_Attachment1_byte);
                myCommand.Parameters.AddWithValue("@Email_Attachment2_Name", Email_Attachment2_Name);
                myCommand.Parameters.AddWithValue("@Email_Attachment2", Email_Attachment2_byte);
                myCommand.Parameters.AddWithValue("@Email_Attachment3_Name", Email_Attachment3_Name);
                myCommand.Parameters.AddWithValue("@Email_Attachment3", Email_Attachment3_byte);
                myCommand.Parameters.AddWithValue("@Email_Attachment4_Name", Email_Attachment4_Name);
                myCommand.Parameters.AddWithValue("@Email_Attachment4", Email_Attachment4_byte);
                myCommand.Parameters.AddWithValue("@AutoSequenceID", new_Msg_id);
                DataAccess_thread_safe.SendMySQLCommand(myCommand, myConnection);

            }
            // Recipient rows here are always tagged with MessageTypeEmail, whatever the caller's
            // channel.
            if (SenderType != "A")
            {
                string Recipientsql = "INSERT INTO " + community_message_center_recipients + "(MessageType,MessageID,SenderType,RecipientID) VALUES ";
                string[] individualUserAutoSequenceIDs = RecipientsIDs.Split(',');
                foreach (string individualUserAutoSequenceID in individualUserAutoSequenceIDs)
                {
                    if (long.TryParse(individualUserAutoSequenceID, out _))
                    {
                        Recipientsql = Recipientsql + "(" + Message_Center.MessageTypeEmail.ToString() + "," + new_Msg_id.ToString() + ",'" + SenderType + "'," + individualUserAutoSequenceID + "),";
                    }
                }
                Recipientsql = Recipientsql.Remove(Recipientsql.Length - 1, 1);
                Recipientsql = Recipientsql + ";";
                DataAccess_thread_safe.RunNonQueryTransaction(Recipientsql, myConnection);
            }

            return new_Msg_id;
        }

        /// <param name="dt_users">array of users to send the message to</param>
        /// <param name="SendMessagesData">Object containing the message to be sent</param>
        /// <param name="yearXXYY">the current during session</param>
        /// <param name="selected_text">the individuals in the range being sent to</param>
        /// <param name="SendLocation">to store the locatio of the page the message was sent from in the message queue</param>
        /// <param name="is_send_result_email">determines if a confirmation email of the message send actions is sent</param>
        protected static CalneRex.MessageCenter.SentMessageClass SendEmails(DataTable dt_users, CalneRex.MessageCenter.SendMessageClass SendMessagesData, string yearXXYY, string selected_text, string SendLocation, string SenderType, string RecipientsIDs, bool is_send_result_email, bool is_send_senders_copy, MySqlConnection myConnection, out DataView dv_sent, out DataView dv_not_sent)
        {

            // Email sender. It resolves the From address, collects up to four attachments and
            // obtains the language versions of the message. It then pairs each version with the
            // users whose language matches and queues one row per non-empty address. Finally it
            // writes the per-version queue counts, optionally queues a sender's copy, merges the
            // sent and not-sent lists per user and writes an HTML summary log. The status message
            // counts the rows placed in dt_sent.
            dv_sent = new DataView();
            dv_not_sent = new DataView();
            CalneRex.MessageCenter.SentMessageClass sentMessageClass = new CalneRex.MessageCenter.SentMessageClass();
            string building_num = SendMessagesData.buildingNum;
            string reply_to_email_address2 = SendMessagesData.reply_to_address;

            string message_title = SendMessagesData.message_title;
            string subject = SendMessagesData.subject;
            string email_message = SendMessagesData.email_message;
            string ZENRETIXUserName = SendMessagesData.ZENRETIXUserName;
            string ZENRETIXUserID = SendMessagesData.ZENRETIXUserID;
            string scheduledTime = SendMessagesData.scheduledTime;
            bool is_html = true;
            // HTML is the default; a non-empty email_IsHTML is parsed with Convert.ToBoolean,
            // which throws on text other than true or false.
            if (SendMessagesData.email_IsHTML is not null && SendMessagesData.email_IsHTML != "")
            {
                is_html = Convert.ToBoolean(SendMessagesData.email_IsHTML);
            }

            string building_name = "";
            // building_name is copied whenever it is non-null; otherwise it stays empty.
            if (SendMessagesData.building_name is not null || SendMessagesData.building_name == "")
            {
                building_name = SendMessagesData.building_name;
            }
            // "2425" gives year_num_from 2024 and year_num_to 2025, so current_school_year reads
            // "2024-2025" in the log.
            int year_num_from = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            string current_school_yearXXYY = year_num_from.ToString();
            int building_num_i = 0;

            string yearXXYY_ = "-";
            int year_num_to = year_num_from + 1;
            string current_school_year = current_school_yearXXYY + yearXXYY_ + year_num_to.ToString();


            string appTableNameW_RegReport = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, building_num_i);
            // Per-building settings table for this school year. buildingNum must parse as an
            // integer; for example "000" gives building 0.
            string appTableNameD_RegReport = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, Convert.ToInt32(building_num));

            // Only SendFromEmailAddress is used. The table is expected to hold a row, since
            // Rows[0] throws on an empty result.
            DataTable WalkthroughInfoDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlertCheckDateGrade , AlertCheckDateAttendance , AlertCheckDateMissingScores , IsTeacherEmailAddress , AlertReplyToEmailAddress , SendFromEmailAddress , SchoolPeriods FROM " + appTableNameD_RegReport + ";", myConnection);
            string sent_from_email_address = WalkthroughInfoDT.Rows[0]["SendFromEmailAddress"].ToString();

            // An invalid configured sender address falls back to the reply-to address given with
            // the request.
            if (!Common_thread_safe.IsValidEmailAddress(sent_from_email_address))
            {
                sent_from_email_address = reply_to_email_address2;
            }

            // Missing Cc and Bcc values become empty strings, so the translation call and the log
            // always get text.
            string cc_email_address = "";
            if (SendMessagesData.cc_email_address != null)
                cc_email_address = SendMessagesData.cc_email_address;

            string bcc_email_address = "";
            if (SendMessagesData.bcc_email_address != null)
                bcc_email_address = SendMessagesData.bcc_email_address;

            // file_size adds up the lengths of the attachment strings as received and is used only
            // for the megabyte figure in the log.
            float file_size = 0;
            string email_Attachment_NEW_PATH_1 = "";
            string email_Attachment2_NEW_PATH_2 = "";
            string email_Attachment3_NEW_PATH_3 = "";
            string email_Attachment4_NEW_PATH_4 = "";
            string email_Attachment_name_NEW = "";
            // An attachment is taken only when its name is non-empty; content without a name is
            // left out and its slot stays empty.
            if (SendMessagesData.email_Attachment_name != null)
                if (SendMessagesData.email_Attachment_name.Length > 0)
                {
                    email_Attachment_name_NEW = SendMessagesData.email_Attachment_name;
                    email_Attachment_NEW_PATH_1 = SendMessagesData.email_Attachment;
                    file_size = file_size + SendMessagesData.email_Attachment.Length;
                }

            string email_Attachment_name2_NEW = "";
            if (SendMessagesData.email_Attachment_name2 != null)
                if (SendMessagesData.email_Attachment_name2.Length > 0)
                {
                    email_Attachment_name2_NEW = SendMessagesData.email_Attachment_name2;
                    email_Attachment2_NEW_PATH_2 = SendMessagesData.email_Attachment2;
                    file_size = file_size + SendMessagesData.email_Attachment2.Length;
                }

            string email_Attachment_name3_NEW = "";
            if (SendMessagesData.email_Attachment_name3 != null)
                if (SendMessagesData.email_Attachment_name3.Length > 0)
                {
                    email_Attachment_name3_NEW = SendMessagesData.email_Attachment_name3;
                    email_Attachment3_NEW_PATH_3 = SendMessagesData.email_Attachment3;
                    file_size = file_size + SendMessagesData.email_Attachment3.Length;
                }

            string email_Attachment_name4_NEW = "";
            if (SendMessagesData.email_Attachment_name4 != null)
                if (SendMessagesData.email_Attachment_name4.Length > 0)
                {
                    email_Attachment_name4_NEW = SendMessagesData.email_Attachment_name4;
                    email_Attachment4_NEW_PATH_4 = SendMessagesData.email_Attachment4;
                    file_size = file_size + SendMessagesData.email_Attachment4.Length;
                }


            // Stays empty when there are no users, so the pairing loop and the count update below
            // do nothing.
            DataTable dtTranslate_email_message = new DataTable();

            // Each row of the table returned by the translation helper is read below for
            // LanguageCode, MessageID, MessageGroupID and MessagesQueued, one row per language
            // version to be sent.
            if (dt_users.Rows.Count > 0)
            {
                //Translation - insert the translated messages into the message tables
                dtTranslate_email_message = GoogleTranslation.Translate_CommunityMessageCenter_Email_Message(dt_users, ZENRETIXUserName, ZENRETIXUserID, sent_from_email_address, reply_to_email_address2, cc_email_address, bcc_email_address, Convert.ToInt16(is_html), message_title, subject,
                    email_message, email_Attachment_name_NEW, email_Attachment_NEW_PATH_1, email_Attachment_name2_NEW, email_Attachment2_NEW_PATH_2, email_Attachment_name3_NEW,
                    email_Attachment3_NEW_PATH_3, email_Attachment_name4_NEW, email_Attachment4_NEW_PATH_4, SendLocation, is_send_result_email, building_name, SenderType, RecipientsIDs, myConnection);
            }

            // Duplicate data tables from above (no rows, just schema)
            DataTable dt_sent = dt_users.Clone();
            // Both result tables copy the recipient schema with no rows, which is why the
            // recipient query defines the Sent, EmailField and Reason columns.
            DataTable dt_not_sent = dt_users.Clone();

            // Copy orig datatable structure
            if (dt_users.Rows.Count > 0)
            {
                dt_sent = dt_users.Clone();
                dt_not_sent = dt_users.Clone();
            }

            // Loop through messages dt and then loop through the users
            foreach (DataRow messageRow in dtTranslate_email_message.Rows)
            {
                // Every user is checked against every language row but handled only where the
                // languages match. With 3 versions and 10 users there are 30 checks, and each user
                // is handled for their own language.
                for (int j = 0; j < dt_users.Rows.Count; j++)
                {
                    string sent_UserAutoSequenceID = dt_users.Rows[j]["UserAutoSequenceID"].ToString();
                    string sent_FullName = dt_users.Rows[j]["FullName"].ToString();
                    string sent_email_address = dt_users.Rows[j]["Email"].ToString();

                    int ids_ret = 0;
                    int ids_groupret = 0;

                    // With a single version, every user's MessageCenterLang is overwritten with
                    // that version's code so all of them match it. This changes the caller's
                    // dt_users table, which SendMessages hands back as dt_Users.
                    if (dtTranslate_email_message.Rows.Count == 1)
                    {
                        dt_users.Rows[j]["MessageCenterLang"] = messageRow["LanguageCode"].ToString();
                    }

                    //Check if the user's preferred language matches the language code of the message
                    // if these match, then we can retrieve and store the MessageID
                    if (messageRow["LanguageCode"].ToString().Trim().Equals(dt_users.Rows[j]["MessageCenterLang"].ToString().Trim()))
                    {
                        // The version's message id and group id become the queue row's message_ID
                        // and MessageGroupID.
                        ids_ret = Convert.ToInt32(messageRow["MessageID"]);
                        ids_groupret = Convert.ToInt32(messageRow["MessageGroupID"]);

                        // A version row whose MessageID is 0 is reported for each matching user as
                        // "(No Contact Language Found)", and nothing is queued.
                        if (ids_ret != 0)
                        {
                            bool isEmailed = false;

                            // Classification for the result lists: a valid address goes to dt_sent
                            // as "queued", an empty one goes to dt_not_sent as having no address,
                            // and anything else goes to dt_not_sent as invalid.
                            DataRow newRow_not_sent = dt_not_sent.NewRow();
                            DataRow newRow_sent = dt_sent.NewRow();

                            //EMAIL
                            if (Common_thread_safe.IsValidEmailAddress(sent_email_address))
                            {
                                newRow_sent["FullName"] = sent_FullName;
                                newRow_sent["UserAutoSequenceID"] = sent_UserAutoSequenceID;
                                newRow_sent["Email"] = sent_email_address;
                                newRow_sent["Sent"] = 1;
                                newRow_sent["EmailField"] = "Email";
                                newRow_sent["Reason"] = "queued";
                                dt_sent.Rows.Add(newRow_sent);
                            }
                            else if (sent_email_address == "")
                            {
                                if (isEmailed == false)
                                {
                                    newRow_not_sent["FullName"] = sent_FullName;
                                    newRow_not_sent["UserAutoSequenceID"] = sent_UserAutoSequenceID;
                                    newRow_not_sent["Email"] = sent_email_address;
                                    newRow_not_sent["Sent"] = 0;
                                    newRow_not_sent["EmailField"] = "Email";
                                    newRow_not_sent["Reason"] = "(No Contact email address)";
                                    dt_not_sent.Rows.Add(newRow_not_sent);
                                    isEmailed = true;
                                }
                            }
                            else
                            {
                                newRow_not_sent["FullName"] = sent_FullName;
                                newRow_not_sent["UserAutoSequenceID"] = sent_UserAutoSequenceID;
                                newRow_not_sent["Email"] = sent_email_address;
                                newRow_not_sent["Sent"] = 0;
                                newRow_not_sent["EmailField"] = "Email";
                                newRow_not_sent["Reason"] = "(Invalid Contact email address)";
                                dt_not_sent.Rows.Add(newRow_not_sent);
                            }
                            string queued_email_address = "";
                            // The trimmed address is queued with the version's ids, and the
                            // version's MessagesQueued count rises by one for each queue call.
                            if (sent_email_address.Length > 0)
                            {
                                queued_email_address = sent_email_address.Trim();

                                if (queued_email_address.Length > 0)
                                {
                                    SendEmailToQueue(queued_email_address, sent_UserAutoSequenceID, sent_FullName, ZENRETIXUserName, ZENRETIXUserID, scheduledTime, SendLocation, ids_ret, ids_groupret, myConnection);
                                    // Track the number of messages queued for this message
                                    messageRow["MessagesQueued"] = (Convert.ToInt32(messageRow["MessagesQueued"].ToString()) + 1);
                                }
                            }
                        } //End of ID found block (is not 0)
                        else
                        {
                            DataRow newRow_not_sent = dt_not_sent.NewRow();

                            newRow_not_sent["FullName"] = sent_FullName;
                            newRow_not_sent["UserAutoSequenceID"] = sent_UserAutoSequenceID;
                            newRow_not_sent["Email"] = sent_email_address;
                            newRow_not_sent["Sent"] = 0;
                            newRow_not_sent["EmailField"] = "Email";
                            newRow_not_sent["Reason"] = "(No Contact Language Found)";
                            dt_not_sent.Rows.Add(newRow_not_sent);
                        }
                    }
                }//end loop through all users
            }//end loop through all messages


            //Update messages table with number of messages queued
            string updateCommand = "";

            // One UPDATE per version, joined into a single string and sent in one
            // RunNonQueryTransaction call, so TotalMessagesQueued becomes the number of queue rows
            // this send created for each version.
            foreach (DataRow resultRow in dtTranslate_email_message.Rows)
            {
                string community_message_center_email_messages = "community_message_center_email_messages";

                updateCommand = updateCommand + "UPDATE " + community_message_center_email_messages + " SET TotalMessagesQueued = " + resultRow["MessagesQueued"].ToString() + " WHERE AutoSequenceID = " + resultRow["MessageID"].ToString() + "; ";
            }

            DataAccess_thread_safe.RunNonQueryTransaction(updateCommand, myConnection);

            // The sender's copy needs at least one queued recipient, a valid reply-to address and
            // the flag. It is queued under the en-US version only, with UserAutoSequenceID "0" and
            // FullName "Senders_Copy". SendMyEmailMessage uses that name to add the Cc and Bcc
            // lists, and the counts in getMessageNumbers leave out user 0. With no en-US version,
            // no copy is queued.
            if (dt_sent.Rows.Count > 0 && Common_thread_safe.IsValidEmailAddress(reply_to_email_address2) & is_send_senders_copy == true)
            {
                string englishFind = "LanguageCode = 'en-US'";
                DataRow[] _foundSendersRows = dtTranslate_email_message.Select(englishFind);

                if (_foundSendersRows != null && _foundSendersRows.Length != 0)
                {
                    int _messageId = Convert.ToInt32(_foundSendersRows[0]["MessageID"]);
                    int _messageGroupId = Convert.ToInt32(_foundSendersRows[0]["MessageGroupID"]);

                    SendEmailToQueue(reply_to_email_address2, "0", "Senders_Copy", ZENRETIXUserName, ZENRETIXUserID, scheduledTime, SendLocation, _messageId, _messageGroupId, myConnection);
                }
            }

            //Reconcile the dt and the dt_not_sent variables so that showing the message result will show for those who received it and those who did not.
            for (int l = dt_not_sent.Rows.Count - 1; l >= 0; l--)
            {
                // A user with at least one queued address, for example one valid and one invalid,
                // is removed from the not-sent list. The walk runs backwards because Delete
                // removes a row that was added but never accepted from the collection at once,
                // shifting later indexes; AcceptChanges then settles the table.
                long dt_not_sent_UserAutoSequenceID = Convert.ToInt64(dt_not_sent.Rows[l]["UserAutoSequenceID"]);

                for (int k = 0; k < dt_sent.Rows.Count; k++)
                {

                    if (Convert.ToInt64(dt_sent.Rows[k]["UserAutoSequenceID"]) == dt_not_sent_UserAutoSequenceID)
                    {
                        dt_not_sent.Rows[l].Delete();
                        break;
                    }
                }
            }
            dt_not_sent.AcceptChanges();

            // Both views sort by FullName for display by the caller.
            dv_sent = new DataView(dt_sent);
            dv_sent.Sort = "FullName";
            dv_not_sent = new DataView(dt_not_sent);
            dv_not_sent.Sort = "FullName";

            //Email HTML, Text
            string email_format = "Text";
            if (is_html == true)
            {
                email_format = "HTML";
            }

            //eMail Attachment(s), 
            string email_attachment_names = "";
            // Comma-joined attachment names for the log, read from the request as given. The
            // trailing comma is cut, and no names at all gives "None.".
            if (SendMessagesData.email_Attachment_name != "")
            {
                email_attachment_names = email_attachment_names + SendMessagesData.email_Attachment_name + ",";
            }
            if (SendMessagesData.email_Attachment_name2 != "")
            {
                email_attachment_names = email_attachment_names + SendMessagesData.email_Attachment_name2 + ",";
            }
            if (SendMessagesData.email_Attachment_name3 != "")
            {
                email_attachment_names = email_attachment_names + SendMessagesData.email_Attachment_name3 + ",";
            }
            if (SendMessagesData.email_Attachment_name4 != "")
            {
                email_attachment_names = email_attachment_names + SendMessagesData.email_Attachment_name4 + ",";
            }
            if (email_attachment_names != "")
            {
                email_attachment_names = email_attachment_names.Remove(email_attachment_names.Length - 1, 1);
            }
            else
            {
                email_attachment_names = "None.";
            }

            //List Names that were sent
            string html_name_list_sent = "";
            // Log rows for queued recipients; rows without a name are left out, as they are in the
            // not-sent list below.
            for (int j = 0; j < dt_sent.Rows.Count; j++)
            {
                string fullname = dt_sent.Rows[j]["FullName"].ToString();
                string email_address = dt_sent.Rows[j]["Email"].ToString();

                if (fullname != "")
                {
                    html_name_list_sent = html_name_list_sent + "<tr><td>" + fullname + ": " + email_address + "</td></tr>";
                }
            }

            //List Names that were NOT sent
            string html_name_list_not_sent = "";
            for (int j = 0; j < dt_not_sent.Rows.Count; j++)
            {
                string fullname = dt_not_sent.Rows[j]["FullName"].ToString();
                string email_address = dt_not_sent.Rows[j]["Email"].ToString();
                string reason = dt_not_sent.Rows[j]["Reason"].ToString();

                if (fullname != "")
                {
                    html_name_list_not_sent = html_name_list_not_sent + "<tr><td>" + fullname + ": " + email_address + " - Reason: " + reason + "</td></tr>";
                }
            }


            // The file size is shown as characters divided by 1,000,000, so 3,500,000 gives "3.5
            // MB". The building number is padded to three digits, so "7" becomes "007".
            string logMessage = "<table>" +
                "<tr><td><b>" + current_school_year + " " + building_name + "(" + building_num.PadLeft(3, '0') + ") Email sent from Community Messenger by user: </b>" + ZENRETIXUserName + ".</td></tr>" +
                "<tr><td><b>Selected:  </b>" + selected_text + "</td></tr>" +
                "<tr><td><b>From:  </b>" + sent_from_email_address + "</td></tr>" +
                "<tr><td><b>Reply To Address:  </b>" + reply_to_email_address2 + "</td></tr>" +
                "<tr><td><b>Cc: </b>" + cc_email_address + "</td></tr>" +
                "<tr><td><b>Bcc: </b>" + bcc_email_address + "</td></tr>" +
                "<tr><td><b>Subject:  </b>" + subject + "</td></tr>" +
                "<tr><td><b>Attachment(s):  </b>" + email_attachment_names + "</td></tr>" +
                "<tr><td><b>File Size:  </b>" + (file_size / 1000000).ToString() + " MB (20 MB max)</td></tr>" +
                "<tr><td><b>Format:  </b>" + email_format + "</td></tr>" +
                "<tr><td><b>Body:  </b>" + email_message + "</td></tr>" +
                "<tr><td><b>Listed names were NOT queued due to an error:  </b></td></tr>" + html_name_list_not_sent +
                "<tr><td><b>Listed names will be emailed:  </b></td></tr>" + html_name_list_sent +
                "</table>";

            // Writes the summary with category 1; the call senders use 2 and the SMS sender uses
            // 3, each with the same trailing arguments.
            SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(1, building_num.PadLeft(3, '0'), current_school_year, logMessage, 29, ZENRETIXUserName, scheduledTime, myConnection);

            // Counts the rows in dt_sent, which are the valid addresses queued, so 12 gives "12
            // Messages queued.".
            sentMessageClass.status = "1";
            sentMessageClass.message = dt_sent.Rows.Count + " Messages queued.";

            return sentMessageClass;
        }

        /// <summary>
        /// Turns the recipient fields into SQL literals before the queue insert. An empty id or
        /// name becomes NULL; otherwise the value is quoted, and the name is first cut to 100
        /// characters and cleaned. The user name and SendLocation are cut to 45 and 55. Returns
        /// true when the insert reports at least one affected row.
        /// </summary>
        public static bool SendEmailToQueue(string emailAddress, string UserAutoSequenceID, string FullName, string ZENRETIXUserName, string ZENRETIXUserID, string SendTime, string SendLocation, int Msg_id, int MessageGroupID, MySqlConnection myConnection)
        {
            if (UserAutoSequenceID == "")
            {
                UserAutoSequenceID = "NULL";
            }
            else
            {
                UserAutoSequenceID = "'" + UserAutoSequenceID + "'";
            }
            if (FullName == "")
            {
                FullName = "NULL";
            }
            else
            {
                FullName = Common_thread_safe.StringCleaner(FullName.Substring(0, Math.Min(FullName.Length, 100)));
                FullName = "'" + FullName + "'";
            }
            emailAddress = Common_thread_safe.StringCleaner(emailAddress);
            ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
            SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

            if (Message_Center.InsertEmailMessageIntoCommunityMessageQueue(Message_Center.MessageTypeEmail, UserAutoSequenceID, FullName, ZENRETIXUserID, emailAddress, ZENRETIXUserName, Msg_id, MessageGroupID, SendTime, "", SendLocation, myConnection) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes one email queue row. UserAutoSequenceID and FullName are placed without quotes,
        /// so callers must pass them already as NULL or as a quoted literal, as SendEmailToQueue
        /// does. BaseUrl gets urlApp, which is empty for email, and UserType comes from
        /// CommunityMessageUserType. Returns the count RunNonQueryTransaction reports.
        /// </summary>
        public static int InsertEmailMessageIntoCommunityMessageQueue(int MessageType, string UserAutoSequenceID, string FullName, string ZENRETIXUserID, string emailAddress, string ZENRETIXUserName, int Msg_id, int MessageGroupID, string SendTime, string urlApp, string SendLocation, MySqlConnection myConnection)
        {
            return DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO community_message_center_queue " +
                    "(`MessageType`, `UserType`, `UserAutoSequenceID`, `FullName`, `Email_Address`, `ZENRETIXUser`, `ZENRETIXUserID`, `message_ID`, `MessageGroupID`, `SendDateTime`, `BaseUrl`, `SendLocation`) " +
                    "VALUES" +
                    "('" +
                    MessageType.ToString() + "', " + Message_Center.CommunityMessageUserType.ToString() + ", " + UserAutoSequenceID + ", " + FullName + ", '" + emailAddress + "', '" + ZENRETIXUserName + "', '" + EscapeSqlText(ZENRETIXUserID) + "', '" + Msg_id.ToString() + "', '" + MessageGroupID.ToString() + "', '" + EscapeSqlText(SendTime) + "', '" + EscapeSqlText(urlApp) + "', '" + SendLocation + "')", myConnection);
        }

        /// <summary>
        /// Recorded-call sender. There is no translation step: one message row carries the
        /// recording URL for every recipient, and each valid 10-digit number gets a queue row
        /// pointing at it. Not-sent users are merged, and both lists go into an HTML summary log. A
        /// missing or non-numeric recordingID returns status 0 with "Recording not found." and
        /// writes nothing.
        /// </summary>
        protected static CalneRex.MessageCenter.SentMessageClass SendRecordedCall(DataTable dt_users, CalneRex.MessageCenter.SendMessageClass SendMessagesData, string current_school_year, string selected_text, string SendLocation, bool is_send_result_email, string SenderType, string RecipientsIDs, MySqlConnection myConnection, out DataView dv_sent, out DataView dv_not_sent)
        {
            dv_sent = new DataView();
            dv_not_sent = new DataView();
            CalneRex.MessageCenter.SentMessageClass sentMessageClass = new CalneRex.MessageCenter.SentMessageClass();

            string message_title = SendMessagesData.message_title;
            string recording_ID = SendMessagesData.recordingID;
            string ZENRETIXUserName = SendMessagesData.ZENRETIXUserName;
            string ZENRETIXUserID = SendMessagesData.ZENRETIXUserID;
            string building_num = SendMessagesData.buildingNum;

            long recording_AutoSequenceID;
            // The id must be non-empty and numeric, because it is placed as a number in the
            // recording query.
            if (recording_ID != "" && long.TryParse(recording_ID, out recording_AutoSequenceID))
            {
                string sentText = "<b>Sent:  </b>" + SendMessagesData.scheduledTime;
                string scheduledTime = SendMessagesData.scheduledTime;

                string building_name = "";
                if (SendMessagesData.building_name is not null || SendMessagesData.building_name == "")
                {
                    building_name = SendMessagesData.building_name;
                }
                int year_num_from = Convert.ToInt16("20" + current_school_year.Substring(0, 2));
                string year_num_full = year_num_from.ToString() + "-" + (year_num_from + 1).ToString();

                string phone_saved_recordingsTable = "phone_saved_recordings";

                // The recording row must exist, since Rows[0] is read directly. Its RecordUrl
                // becomes the message's recordingUrl, and RecordingName goes into the log.
                DataTable dt_recording = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + phone_saved_recordingsTable + " where AutoSequenceID= " + recording_AutoSequenceID.ToString() + ";", myConnection);
                string recordUrl = dt_recording.Rows[0]["RecordUrl"].ToString();
                string recordingName = dt_recording.Rows[0]["RecordingName"].ToString();

                // Create Clone of dt_users
                DataTable dt_original = new DataTable();
                // With no users, dt_original stays without columns, and so do the result tables
                // cloned from it.
                if (dt_users.Rows.Count > 0)
                {
                    dt_original = dt_users.Clone();
                }
                DataTable dt_sent = dt_original.Clone();
                DataTable dt_not_sent = dt_original.Clone();

                //Insert record which populates the MessageID as identity           
                int new_Msg_id = 0;
                // TotalMessagesQueued is set from the number of recipient rows before any
                // queueing, so it includes rows whose numbers later fail the length check. The
                // message text is empty; the recording URL is what the phone worker plays.
                if (dt_users.Rows.Count > 0)
                {
                    int MessagesQueued = dt_users.Rows.Count;
                    new_Msg_id = Community_Message_Center.Message_Center.Generate_Community_MessageID(ZENRETIXUserName, ZENRETIXUserID, message_title, "", recordUrl, SendLocation, is_send_result_email, PhoneSMS.MessageTypeSavedRecordedPhoneCall, SenderType, RecipientsIDs, MessagesQueued.ToString());
                }

                for (int i = 0; i < dt_users.Rows.Count; i++)
                {

                    string UserAutoSequenceID = dt_users.Rows[i]["UserAutoSequenceID"].ToString();
                    string FullName = dt_users.Rows[i]["FullName"].ToString();
                    string phoneNumber = dt_users.Rows[i]["PhoneNum"].ToString();
                    // The FormatPhoneNumber output must be exactly 10 characters to be queued; the
                    // call paths later dial it as "+1" plus those digits.
                    phoneNumber = PhoneSMS.FormatPhoneNumber(phoneNumber);

                    DataRow newRow_not_sent = dt_not_sent.NewRow();
                    DataRow newRow_sent = dt_sent.NewRow();


                    if (phoneNumber.Length == 10)
                    {
                        // Queues through the overload that builds its own connection; the same
                        // message id serves as both message id and group id.
                        if (SendRecordedCallsToQueue(phoneNumber, UserAutoSequenceID, FullName, building_num, ZENRETIXUserName, ZENRETIXUserID, scheduledTime, SendLocation, new_Msg_id))
                        {
                            newRow_sent["FullName"] = FullName;
                            newRow_sent["UserAutoSequenceID"] = UserAutoSequenceID;
                            newRow_sent["PhoneNum"] = phoneNumber;
                            newRow_sent["Sent"] = 1;
                            newRow_sent["Reason"] = "queued";
                            dt_sent.Rows.Add(newRow_sent);
                        }
                        else
                        {
                            newRow_not_sent["FullName"] = FullName;
                            newRow_not_sent["UserAutoSequenceID"] = UserAutoSequenceID;
                            newRow_not_sent["PhoneNum"] = phoneNumber;
                            newRow_not_sent["Sent"] = 0;
                            newRow_not_sent["Reason"] = "error";
                            dt_not_sent.Rows.Add(newRow_not_sent);
                        }
                    }
                    else
                    {
                        newRow_not_sent["FullName"] = FullName;
                        newRow_not_sent["UserAutoSequenceID"] = UserAutoSequenceID;
                        newRow_not_sent["PhoneNum"] = phoneNumber;
                        newRow_not_sent["Sent"] = 0;
                        newRow_not_sent["Reason"] = "Phone number not valid";
                        dt_not_sent.Rows.Add(newRow_not_sent);
                    }
                }

                //Reconcile the dt and the dt_not_sent variables so that showing the message result will show for those who received it and those who did not.
                for (int i = dt_not_sent.Rows.Count - 1; i >= 0; i--)
                {
                    // Same merge as in the other senders, comparing ids as strings: a user queued
                    // on one number and rejected on another stays only in the sent list.
                    string dt_not_sent_studentid = dt_not_sent.Rows[i]["UserAutoSequenceID"].ToString();

                    for (int j = 0; j < dt_sent.Rows.Count; j++)
                    {
                        if (dt_sent.Rows[j]["UserAutoSequenceID"].ToString() == dt_not_sent_studentid)
                        {
                            dt_not_sent.Rows[i].Delete();
                            break;
                        }
                    }
                }
                dt_not_sent.AcceptChanges();

                dv_sent = new DataView(dt_sent);
                dv_sent.Sort = "FullName";
                dv_not_sent = new DataView(dt_not_sent);
                dv_not_sent.Sort = "FullName";

                //List Names that were sent
                string html_name_list_sent = "";
                for (int j = 0; j < dt_sent.Rows.Count; j++)
                {
                    string fullname = dt_sent.Rows[j]["FullName"].ToString();
                    string phoneNumber = dt_sent.Rows[j]["PhoneNum"].ToString();
                    if (fullname != "")
                    {
                        html_name_list_sent = html_name_list_sent + "<tr><td>" + fullname + ": " + phoneNumber + "</td></tr>";
                    }
                }

                //List Names that were NOT sent
                string html_name_list_not_sent = "";
                for (int j = 0; j < dt_not_sent.Rows.Count; j++)
                {
                    string fullname = dt_not_sent.Rows[j]["FullName"].ToString();
                    string phoneNumber = dt_not_sent.Rows[j]["PhoneNum"].ToString();
                    string reason = dt_not_sent.Rows[j]["Reason"].ToString();

                    if (fullname != "")
                    {
                        html_name_list_not_sent = html_name_list_not_sent + "<tr><td>" + fullname + ": " + phoneNumber + " - Reason: " + reason + "</td></tr>";
                    }
                }

                // The log rows list the recording name and the numbers rather than any message
                // text.
                string logMessage = "<table>" +
                "<tr><td><b>" + year_num_full + " " + building_name + "(" + building_num + ") Recorded phone call sent/scheduled from Community Messenger by user: </b>" + ZENRETIXUserName + ". </td></tr>" +
                "<tr><td><b>Selected:  </b>" + selected_text + "</td></tr>" +
                "<tr><td>" + sentText + "</td></tr>" +
                "<tr><td><b>Message Info:  </b>" + recordingName + "</td></tr>" +
                "<tr><td><b>Listed names were NOT queued to be called:  </b></td></tr>" + html_name_list_not_sent +
                "<tr><td><b>Listed names were queued to be called:  </b></td></tr>" + html_name_list_sent +
                    "</table>";

                // Category 2, with the building number padded to three digits.
                SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(2, building_num.PadLeft(3, '0'), year_num_full, logMessage, 29, ZENRETIXUserName, scheduledTime, myConnection);

                sentMessageClass.status = "1";
                // Counts queued rows, so 5 gives "5 Messages sent.".
                sentMessageClass.message = dt_sent.Rows.Count + " Messages sent.";
            }
            else
            {
                sentMessageClass.status = "0";
                sentMessageClass.message = "Recording not found.";
            }

            return sentMessageClass;
        }

        /// <summary>
        /// Builds a new MySqlConnection from DataAccess.ConnectionString() and delegates.
        /// </summary>
        public static bool SendRecordedCallsToQueue(string phoneNumber, string UserAutoSequenceID, string FullName, string current_building, string ZENRETIXUserName, string ZENRETIXUserID, string SendTime, string SendLocation, int new_Msg_id)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return SendRecordedCallsToQueue(phoneNumber, UserAutoSequenceID, FullName, current_building, ZENRETIXUserName, ZENRETIXUserID, SendTime, SendLocation, new_Msg_id, myConnection);
        }

        /// <summary>
        /// Prepares the literals as SendEmailToQueue does and inserts a queue row of type
        /// MessageTypeSavedRecordedPhoneCall. new_Msg_id is passed as both the message id and the
        /// group id. This matches the message row, whose group id the non-grouped
        /// Generate_Community_MessageID sets to its own id.
        /// </summary>
        public static bool SendRecordedCallsToQueue(string phoneNumber, string UserAutoSequenceID, string FullName, string current_building, string ZENRETIXUserName, string ZENRETIXUserID, string SendTime, string SendLocation, int new_Msg_id, MySqlConnection myConnection)
        {

            int Msg_id = new_Msg_id;

            // BaseUrl stored on the queue row; SendMyRecordedCall later builds the play URL and
            // the status callback URL from it.
            String urlApp = PhoneSMS.GetAppUrl();

            if (UserAutoSequenceID == "")
            {
                UserAutoSequenceID = "NULL";
            }
            else
            {
                UserAutoSequenceID = "'" + UserAutoSequenceID + "'";
            }
            if (FullName == "")
            {
                FullName = "NULL";
            }
            else
            {
                FullName = Common_thread_safe.StringCleaner(FullName.Substring(0, Math.Min(FullName.Length, 100)));
                FullName = "'" + FullName + "'";
            }
            ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
            SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

            if (Community_Message_Center.Message_Center.InsertMessageIntoMessageQueue(Community_Message_Center.Message_Center.MessageTypeSavedRecordedPhoneCall, current_building, UserAutoSequenceID, FullName, ZENRETIXUserID, phoneNumber, ZENRETIXUserName, new_Msg_id, Msg_id, SendTime, urlApp, SendLocation, myConnection) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Text-to-speech call sender. It URL-decodes the text and obtains the language versions.
        /// For each user with a 10-digit number, it picks the version to speak and queues a call
        /// against it. Per-version queue counts are written back, the sent and not-sent lists are
        /// merged, and an HTML summary is logged under building "000".
        /// </summary>
        protected static CalneRex.MessageCenter.SentMessageClass MakeACall(DataTable dt_users, CalneRex.MessageCenter.SendMessageClass SendMessagesData, string current_school_year, string selected_text, string SendLocation, bool is_send_result_email, string SenderType, string RecipientsIDs, MySqlConnection myConnection, out DataView dv_sent, out DataView dv_not_sent)
        {
            CalneRex.MessageCenter.SentMessageClass sentMessageClass = new CalneRex.MessageCenter.SentMessageClass();
            DataTable dt = new DataTable();
            string message_title = SendMessagesData.message_title;
            // HttpUtility.UrlDecode turns both "Hello%20all" and "Hello+all" into "Hello all"; the
            // decoded text is what the translation call and the log receive.
            string message = HttpUtility.UrlDecode(SendMessagesData.phone_message);
            string ZENRETIXUserName = SendMessagesData.ZENRETIXUserName;
            string ZENRETIXUserID = SendMessagesData.ZENRETIXUserID;
            string building_num = SendMessagesData.buildingNum;
            string scheduledTime = SendMessagesData.scheduledTime;
            string sentText = "Sent:  " + scheduledTime;

            string building_name = "";
            if (SendMessagesData.building_name is not null || SendMessagesData.building_name == "")
            {
                building_name = SendMessagesData.building_name;
            }
            // "2425" gives "2024-2025" for the log.
            int year_num_from = Convert.ToInt16("20" + current_school_year.Substring(0, 2));
            string year_num_full = year_num_from.ToString() + "-" + (year_num_from + 1).ToString();

            // Create Clone of dt_users
            if (dt_users.Rows.Count > 0)
            {
                dt = dt_users.Clone();
            }
            DataTable dt_sent = dt.Clone();
            DataTable dt_not_sent = dt.Clone();

            //New for translations
            DataTable dtTranslate_phone = new DataTable();
            // Each returned row is read for LanguageCode, MessageID, MessageGroupID and
            // MessagesQueued, as in SMSSend.
            if (dt_users.Rows.Count > 0)
            {
                dtTranslate_phone = GoogleTranslation.Translate_CommunityMessageCenter_Text_Message(dt_users, ZENRETIXUserName, ZENRETIXUserID, message_title, message, SendLocation, is_send_result_email, PhoneSMS.MessageTypeTextPhoneCall, SenderType, RecipientsIDs);
            }


            for (int i = 0; i < dt_users.Rows.Count; i++)
            {

                string UserAutoSequenceID = dt_users.Rows[i]["UserAutoSequenceID"].ToString();
                string FullName = dt_users.Rows[i]["FullName"].ToString();
                string phoneNumber = dt_users.Rows[i]["PhoneNum"].ToString();
                phoneNumber = PhoneSMS.FormatPhoneNumber(phoneNumber);

                DataRow newRow_not_sent = dt_not_sent.NewRow();
                DataRow newRow_sent = dt_sent.NewRow();

                if (phoneNumber.Length == 10)
                {
                    bool isQueued = false;

                    // With a single version, every user is set to its language, which changes the
                    // caller's table as in SendEmails.
                    if (dtTranslate_phone.Rows.Count == 1)
                    {
                        dt_users.Rows[i]["MessageCenterLang"] = dtTranslate_phone.Rows[0]["LanguageCode"].ToString();
                    }

                    string UserAutoSequenceMessageCenterLanguage = dt_users.Rows[i]["MessageCenterLang"].ToString();
                    // English message is the default
                    string englishFind = "LanguageCode = 'en-US'";

                    // The en-US version is the starting choice.
                    DataRow[] _foundConfigRows = dtTranslate_phone.Select(englishFind);


                    // Users whose language is ar-AR, hmn or so-so keep the en-US version. Everyone
                    // else is looked up by their own code, and a code with no matching version
                    // leaves no version at all, which is reported as "error".
                    if (UserAutoSequenceMessageCenterLanguage != "ar-AR" && UserAutoSequenceMessageCenterLanguage != "hmn" && UserAutoSequenceMessageCenterLanguage != "so-so")
                    {
                        // look up the message in the language of the user
                        string Find = "LanguageCode = '" + dt_users.Rows[i]["MessageCenterLang"].ToString() + "'";
                        _foundConfigRows = dtTranslate_phone.Select(Find);
                    }

                    if (_foundConfigRows != null && _foundConfigRows.Length != 0)
                    {


                        // The chosen version's ids go on the queue row, so the worker later reads
                        // that version's text and LanguageCode.
                        int new_Msg_id = Convert.ToInt32(_foundConfigRows[0]["MessageID"]);
                        int new_Msg_group_id = Convert.ToInt32(_foundConfigRows[0]["MessageGroupID"]);

                        //SEND PHONE CALL
                        isQueued = Community_Message_Center.Message_Center.SendTextCallsToQueue(phoneNumber, UserAutoSequenceID, FullName, building_num, ZENRETIXUserName, ZENRETIXUserID, scheduledTime, SendLocation, new_Msg_id, new_Msg_group_id);

                        if (isQueued)
                        {
                            // Track the number of calls queued for the message in the user's language
                            _foundConfigRows[0]["MessagesQueued"] = (Convert.ToInt32(_foundConfigRows[0]["MessagesQueued"].ToString()) + 1);
                        }

                    }

                    // isQueued is false both when no version matched and when the queue insert
                    // failed; both cases give Reason "error".
                    if (isQueued)
                    {
                        newRow_sent["FullName"] = FullName;
                        newRow_sent["UserAutoSequenceID"] = UserAutoSequenceID;
                        newRow_sent["PhoneNum"] = phoneNumber;
                        newRow_sent["Sent"] = 1;
                        newRow_sent["Reason"] = "queued";
                        dt_sent.Rows.Add(newRow_sent);
                    }
                    else
                    {
                        newRow_not_sent["FullName"] = FullName;
                        newRow_not_sent["UserAutoSequenceID"] = UserAutoSequenceID;
                        newRow_not_sent["PhoneNum"] = phoneNumber;
                        newRow_not_sent["Sent"] = 0;
                        newRow_not_sent["Reason"] = "error";
                        dt_not_sent.Rows.Add(newRow_not_sent);
                    }
                }
                else
                {
                    newRow_not_sent["FullName"] = FullName;
                    newRow_not_sent["UserAutoSequenceID"] = UserAutoSequenceID;
                    newRow_not_sent["PhoneNum"] = phoneNumber;
                    newRow_not_sent["Sent"] = 0;
                    newRow_not_sent["Reason"] = "Phone number not valid";
                    dt_not_sent.Rows.Add(newRow_not_sent);
                }
            }

            // One UPDATE per version with its count, all run together in one call.
            string updateCommand = "";
            foreach (DataRow resultRow in dtTranslate_phone.Rows)
            {
                string community_message_center_messages = "community_message_center_messages";

                updateCommand = updateCommand + "UPDATE " + community_message_center_messages + " SET TotalMessagesQueued = " + resultRow["MessagesQueued"].ToString() + " WHERE AutoSequenceID = " + resultRow["MessageID"].ToString() + "; ";
            }
            DataAccess_thread_safe.RunNonQueryTransaction(updateCommand, myConnection);

            //Reconcile the dt and the dt_not_sent variables so that showing the message result will show for those who received it and those who did not.
            for (int i = dt_not_sent.Rows.Count - 1; i >= 0; i--)
            {
                // The walk runs backwards for the same reason as in SendEmails: Delete removes an
                // added row from the collection at once.
                string dt_not_sent_studentid = dt_not_sent.Rows[i]["UserAutoSequenceID"].ToString();

                for (int j = 0; j < dt_sent.Rows.Count; j++)
                {
                    if (dt_sent.Rows[j]["UserAutoSequenceID"].ToString() == dt_not_sent_studentid)
                    {
                        dt_not_sent.Rows[i].Delete();
                        break;
                    }
                }
            }
            dt_not_sent.AcceptChanges();

            dv_sent = new DataView(dt_sent);
            dv_sent.Sort = "FullName";
            dv_not_sent = new DataView(dt_not_sent);
            dv_not_sent.Sort = "FullName";

            //List Names that were sent
            string html_name_list_sent = "";
            for (int j = 0; j < dt_sent.Rows.Count; j++)
            {
                string fullname = dt_sent.Rows[j]["FullName"].ToString();
                string phoneNumber = dt_sent.Rows[j]["PhoneNum"].ToString();
                if (fullname != "")
                {
                    html_name_list_sent = html_name_list_sent + "<tr><td>" + fullname + ": " + phoneNumber + "</td></tr>";
                }
            }

            //List Names that were NOT sent
            string html_name_list_not_sent = "";
            for (int j = 0; j < dt_not_sent.Rows.Count; j++)
            {
                string fullname = dt_not_sent.Rows[j]["FullName"].ToString();
                string phoneNumber = dt_not_sent.Rows[j]["PhoneNum"].ToString();
                string reason = dt_not_sent.Rows[j]["Reason"].ToString();

                if (fullname != "")
                {
                    html_name_list_not_sent = html_name_list_not_sent + "<tr><td>" + fullname + ": " + phoneNumber + " - Reason: " + reason + "</td></tr>";
                }
            }

            string logMessage = "<table>" +
                "<tr><td><b>" + year_num_full + " " + building_name + "(" + building_num.PadLeft(3, '0') + ") Phone call sent/scheduled from Community Messenger by user: </b>" + ZENRETIXUserName + ". </td></tr>" +
                "<tr><td><b>Selected:  </b>" + selected_text + "</td></tr>" +
                "<tr><td>" + sentText + "</td></tr>" +
                "<tr><td><b>Message:  </b>" + message + "</td></tr>" +
                "<tr><td><b>Listed names were NOT queued to be called:  </b></td></tr>" + html_name_list_not_sent +
                "<tr><td><b>Listed names were queued to be called:  </b></td></tr>" + html_name_list_sent +
                "</table>";

            // Category 2 under building "000", whatever building the request named.
            SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(2, "000", year_num_full, logMessage, 29, ZENRETIXUserName, scheduledTime, myConnection);

            sentMessageClass.status = "1";
            sentMessageClass.message = dt_sent.Rows.Count + " Messages sent.";

            return sentMessageClass;
        }

        /// <summary>
        /// Builds a new MySqlConnection from DataAccess.ConnectionString() and delegates.
        /// </summary>
        public static bool SendTextCallsToQueue(string phoneNumber, string UserAutoSequenceID, string FullName, string current_building, string ZENRETIXUserName, string ZENRETIXUserID, string SendTime, string SendLocation, int Msg_id, int MessageGroupID)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return SendTextCallsToQueue(phoneNumber, UserAutoSequenceID, FullName, current_building, ZENRETIXUserName, ZENRETIXUserID, SendTime, SendLocation, Msg_id, MessageGroupID, myConnection);
        }

        /// <summary>
        /// Queues a text-to-speech call only when an application URL is known: first from the
        /// settings' AppUrl, then from PhoneSMS.GetAppUrl, where any exception counts as no URL.
        /// Without a URL the method returns false and inserts nothing, because SendMyTextCall
        /// builds the speech and status callback URLs from the stored BaseUrl.
        /// </summary>
        public static bool SendTextCallsToQueue(string phoneNumber, string UserAutoSequenceID, string FullName, string current_building, string ZENRETIXUserName, string ZENRETIXUserID, string SendTime, string SendLocation, int Msg_id, int MessageGroupID, MySqlConnection myConnection)
        {

            PhoneSMSSettings PhoneSettings = PhoneSMS.LoadSettings(myConnection);

            string urlApp = "";

            if (PhoneSettings.AppUrl.Length > 0)
            {
                urlApp = PhoneSettings.AppUrl;
            }
            else
            {
                try
                {
                    urlApp = PhoneSMS.GetAppUrl(myConnection);
                }
                catch (System.Exception)
                {
                    urlApp = "";
                }
            }

            // An empty urlApp returns false before any literal preparation.
            if (urlApp.Length > 0)
            {
                if (UserAutoSequenceID == "")
                {
                    UserAutoSequenceID = "NULL";
                }
                else
                {
                    UserAutoSequenceID = "'" + UserAutoSequenceID + "'";
                }
                if (FullName == "")
                {
                    FullName = "NULL";
                }
                else
                {
                    FullName = Common_thread_safe.StringCleaner(FullName.Substring(0, Math.Min(FullName.Length, 100)));
                    FullName = "'" + FullName + "'";
                }
                ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
                SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

                // Inserts a row of type MessageTypeTextPhoneCall; the result is true when the
                // insert reports an affected row.
                if (InsertMessageIntoMessageQueue(Message_Center.MessageTypeTextPhoneCall, current_building, UserAutoSequenceID, FullName, ZENRETIXUserID, phoneNumber, ZENRETIXUserName, Msg_id, MessageGroupID, SendTime, urlApp, SendLocation, myConnection) > 0)
                {
                    return true;
                }
                return false;
            }
            else
            { return false; }

        }



        /// <summary>
        /// SMS sender. It follows MakeACall's pattern with one difference in language choice: any
        /// user whose language is not en-US gets the version in their own language, with no
        /// exceptions. Each queued row points at that version, and the text itself is read from the
        /// message row when the worker sends.
        /// </summary>
        protected static CalneRex.MessageCenter.SentMessageClass SMSSend(DataTable dt_user, CalneRex.MessageCenter.SendMessageClass SendMessagesData, string current_school_year, string selected_text, string SendLocation, bool is_send_result_email, string SenderType, string RecipientsIDs, MySqlConnection myConnection, out DataView dv_sent, out DataView dv_not_sent)
        {
            dv_sent = new DataView();
            dv_not_sent = new DataView();
            CalneRex.MessageCenter.SentMessageClass sentMessageClass = new CalneRex.MessageCenter.SentMessageClass();

            string message_title = SendMessagesData.message_title;
            // URL-decoded like the call text; this decoded form is what the translation call and
            // the log receive.
            string message = HttpUtility.UrlDecode(SendMessagesData.sms_message);
            string ZENRETIXUserName = SendMessagesData.ZENRETIXUserName;
            string ZENRETIXUserID = SendMessagesData.ZENRETIXUserID;
            string building_num = SendMessagesData.buildingNum;
            string scheduledTime = SendMessagesData.scheduledTime;
            string sentText = "<b>Sent:  </b>" + scheduledTime;
            int building_num_i = Convert.ToInt16(current_school_year.Substring(0, 2));
            int year_num_from = Convert.ToInt16("20" + current_school_year.Substring(0, 2));
            string year_num_full = year_num_from.ToString() + "-" + (year_num_from + 1).ToString();

            PhoneSMSSettings PhoneSettings = PhoneSMS.LoadSettings();


            // Create Clone of dt_users
            DataTable dt_original = new DataTable();
            if (dt_user.Rows.Count > 0)
            {
                dt_original = dt_user.Clone();
            }
            DataTable dt_sent = dt_original.Clone();
            DataTable dt_not_sent = dt_original.Clone();

            //New for translations
            DataTable dtTranslate_sms = new DataTable();
            if (dt_user.Rows.Count > 0)
            {
                dtTranslate_sms = GoogleTranslation.Translate_CommunityMessageCenter_Text_Message(dt_user, ZENRETIXUserName, ZENRETIXUserID, message_title, message, SendLocation, is_send_result_email, PhoneSMS.MessageTypeText, SenderType, RecipientsIDs);
            }

            for (int i = 0; i < dt_user.Rows.Count; i++)
            {

                string UserAutoSequenceID = dt_user.Rows[i]["UserAutoSequenceID"].ToString();
                string FullName = dt_user.Rows[i]["FullName"].ToString();
                string phoneNumber = dt_user.Rows[i]["PhoneNum"].ToString();
                phoneNumber = PhoneSMS.FormatPhoneNumber(phoneNumber);

                DataRow newRow_not_sent = dt_not_sent.NewRow();
                DataRow newRow_sent = dt_sent.NewRow();

                if (phoneNumber.Length == 10)
                {
                    bool isQueued = false;

                    // With a single version, every user takes its language, which changes the
                    // caller's table.
                    if (dtTranslate_sms.Rows.Count == 1)
                    {
                        dt_user.Rows[i]["MessageCenterLang"] = dtTranslate_sms.Rows[0]["LanguageCode"].ToString();
                    }

                    string UserAutoSequenceMessageCenterLanguage = dt_user.Rows[i]["MessageCenterLang"].ToString();
                    // English message is the default
                    string englishFind = "LanguageCode = 'en-US'";

                    DataRow[] _foundConfigRows = dtTranslate_sms.Select(englishFind);

                    // A non-English user with no matching version is reported as "error" rather
                    // than falling back to English.
                    if (UserAutoSequenceMessageCenterLanguage != "en-US")
                    {
                        // look up the message in the language of the user
                        string FindLang = "LanguageCode = '" + dt_user.Rows[i]["MessageCenterLang"].ToString() + "'";
                        _foundConfigRows = dtTranslate_sms.Select(FindLang);
                    }

                    if (_foundConfigRows != null && _foundConfigRows.Length != 0)
                    {


                        int new_Msg_id = Convert.ToInt32(_foundConfigRows[0]["MessageID"]);
                        int new_Msg_group_id = Convert.ToInt32(_foundConfigRows[0]["MessageGroupID"]);

                        //SEND TEXT
                        isQueued = SendTextToQueue(phoneNumber, message, building_num.ToString(), UserAutoSequenceID, FullName, ZENRETIXUserName, ZENRETIXUserID, scheduledTime, SendLocation, new_Msg_id, new_Msg_group_id);

                        if (isQueued)
                        {
                            // Track the number of text messages queued for this message
                            _foundConfigRows[0]["MessagesQueued"] = (Convert.ToInt32(_foundConfigRows[0]["MessagesQueued"].ToString()) + 1);
                        }

                    }

                    if (isQueued)
                    {
                        newRow_sent["FullName"] = FullName;
                        newRow_sent["UserAutoSequenceID"] = UserAutoSequenceID;
                        newRow_sent["PhoneNum"] = phoneNumber;
                        newRow_sent["Sent"] = 1;
                        newRow_sent["Reason"] = "queued";
                        dt_sent.Rows.Add(newRow_sent);
                    }
                    else
                    {
                        newRow_not_sent["FullName"] = FullName;
                        newRow_not_sent["UserAutoSequenceID"] = UserAutoSequenceID;
                        newRow_not_sent["PhoneNum"] = phoneNumber;
                        newRow_not_sent["Sent"] = 0;
                        newRow_not_sent["Reason"] = "error";
                        dt_not_sent.Rows.Add(newRow_not_sent);
                    }
                }
                else
                {
                    newRow_not_sent["FullName"] = FullName;
                    newRow_not_sent["UserAutoSequenceID"] = UserAutoSequenceID;
                    newRow_not_sent["PhoneNum"] = phoneNumber;
                    newRow_not_sent["Sent"] = 0;
                    newRow_not_sent["Reason"] = "Phone number not valid";
                    dt_not_sent.Rows.Add(newRow_not_sent);
                }
            }

            // Writes each version's MessagesQueued count to TotalMessagesQueued in one combined
            // call.
            string updateCommand = "";
            foreach (DataRow resultRow in dtTranslate_sms.Rows)
            {
                string community_message_center_messages = "community_message_center_messages";

                updateCommand = updateCommand + "UPDATE " + community_message_center_messages + " SET TotalMessagesQueued = " + resultRow["MessagesQueued"].ToString() + " WHERE AutoSequenceID = " + resultRow["MessageID"].ToString() + "; ";
            }
            DataAccess_thread_safe.RunNonQueryTransaction(updateCommand, myConnection);

            //Reconcile the dt and the dt_not_sent variables so that showing the message result will show for those who received it and those who did not.
            for (int i = dt_not_sent.Rows.Count - 1; i >= 0; i--)
            {
                // Backward merge as in the other senders, so a user queued on any number is left
                // out of the not-sent list.
                string dt_not_sent_studentid = dt_not_sent.Rows[i]["UserAutoSequenceID"].ToString();

                for (int j = 0; j < dt_sent.Rows.Count; j++)
                {
                    if (dt_sent.Rows[j]["UserAutoSequenceID"].ToString() == dt_not_sent_studentid)
                    {
                        dt_not_sent.Rows[i].Delete();
                        break;
                    }
                }
            }
            dt_not_sent.AcceptChanges();

            dv_sent = new DataView(dt_sent);
            dv_sent.Sort = "FullName";
            dv_not_sent = new DataView(dt_not_sent);
            dv_not_sent.Sort = "FullName";

            //List Names that were sent
            string html_name_list_sent = "";
            for (int j = 0; j < dt_sent.Rows.Count; j++)
            {
                string fullname = dt_sent.Rows[j]["FullName"].ToString();
                string phoneNumber = dt_sent.Rows[j]["PhoneNum"].ToString();
                if (fullname != "")
                {
                    html_name_list_sent = html_name_list_sent + "<tr><td>" + fullname + ": " + phoneNumber + "</td></tr>";
                }
            }

            //List Names that were NOT sent
            string html_name_list_not_sent = "";
            for (int j = 0; j < dt_not_sent.Rows.Count; j++)
            {
                string fullname = dt_not_sent.Rows[j]["FullName"].ToString();
                string phoneNumber = dt_not_sent.Rows[j]["PhoneNum"].ToString();
                string reason = dt_not_sent.Rows[j]["Reason"].ToString();

                if (fullname != "")
                {
                    html_name_list_not_sent = html_name_list_not_sent + "<tr><td>" + fullname + ": " + phoneNumber + " - Reason: " + reason + "</td></tr>";
                }
            }

            string logMessage = "<table>" +
                "<tr><td><b>" + year_num_full + " SMS text sent/scheduled from Community Messenger by user: </b>" + ZENRETIXUserName + ". </td></tr>" +
                "<tr><td><b>Selected:  </b>" + selected_text + "</td></tr>" +
                "<tr><td>" + sentText + "</td></tr>" +
                "<tr><td><b>Message:  </b>" + message + "</td></tr>" +
                "<tr><td><b>Listed names were NOT queued to be texted:  </b></td></tr>" + html_name_list_not_sent +
                "<tr><td><b>Listed names were queued to be texted:  </b></td></tr>" + html_name_list_sent +
                "</table>";

            // Category 3, with the building number padded to three digits.
            SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(3, building_num.PadLeft(3, '0'), year_num_full, logMessage, 29, ZENRETIXUserName, scheduledTime, myConnection);

            sentMessageClass.status = "1";
            sentMessageClass.message = dt_sent.Rows.Count + " Messages sent.";

            return sentMessageClass;
        }

        /// <summary>
        /// Builds a new MySqlConnection from DataAccess.ConnectionString() and delegates.
        /// </summary>
        public static bool SendTextToQueue(string phoneNumber, string sms_message, string current_building, string UserAutoSequenceID, string FullName, string ZENRETIXUserName, string ZENRETIXUserID, string SendTime, string SendLocation, int Msg_id, int MessageGroupID)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return SendTextToQueue(phoneNumber, sms_message, current_building, UserAutoSequenceID, FullName, ZENRETIXUserName, ZENRETIXUserID, SendTime, SendLocation, Msg_id, MessageGroupID, myConnection);
        }

        /// <summary>
        /// Prepares the literals and inserts a queue row of type MessageTypeText with an empty
        /// BaseUrl. The queue row carries ids rather than text: Get_Queued_SMS_Messages joins the
        /// text in from the message row by message_ID.
        /// </summary>
        public static bool SendTextToQueue(string phoneNumber, string sms_message, string current_building, string UserAutoSequenceID, string FullName, string ZENRETIXUserName, string ZENRETIXUserID, string SendTime, string SendLocation, int Msg_id, int MessageGroupID, MySqlConnection myConnection)
        {

            if (UserAutoSequenceID == "")
            {
                UserAutoSequenceID = "NULL";
            }
            else
            {
                UserAutoSequenceID = "'" + UserAutoSequenceID + "'";
            }
            if (FullName == "")
            {
                FullName = "NULL";
            }
            else
            {
                FullName = Common_thread_safe.StringCleaner(FullName.Substring(0, Math.Min(FullName.Length, 100)));
                FullName = "'" + FullName + "'";
            }
            ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
            sms_message = Common_thread_safe.StringCleaner(sms_message.Substring(0, Math.Min(sms_message.Length, 1001)));
            SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

            if (Community_Message_Center.Message_Center.InsertMessageIntoMessageQueue(Community_Message_Center.Message_Center.MessageTypeText, current_building, UserAutoSequenceID, FullName, ZENRETIXUserID, phoneNumber, ZENRETIXUserName, Msg_id, MessageGroupID, SendTime, "", SendLocation, myConnection) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes one phone queue row. As with the email insert, UserAutoSequenceID and FullName
        /// must already be SQL literals. phoneNumber, ZENRETIXUserID, SendTime and urlApp are
        /// escaped here, and SendTime is stored as given in SendDateTime.
        /// </summary>
        public static int InsertMessageIntoMessageQueue(int MessageType, string current_building, string UserAutoSequenceID, string FullName, string ZENRETIXUserID, string phoneNumber, string ZENRETIXUserName, int Msg_id, int MessageGroupID, string SendTime, string urlApp, string SendLocation, MySqlConnection myConnection)
        {
            return DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " +
                "community_message_center_queue (`MessageType`, `UserType`, `UserAutoSequenceID`, `FullName`, `PhoneNum`, `ZENRETIXUser`, `ZENRETIXUserID`, `message_ID`, `MessageGroupID`, `SendDateTime`, `BaseUrl`, `SendLocation`) " +
                "VALUES" +
                "('" + MessageType.ToString() + "'," + Community_Message_Center.Message_Center.CommunityMessageUserType.ToString() + ", " + UserAutoSequenceID + ", " + FullName + ", '" + EscapeSqlText(phoneNumber) + "', '" + ZENRETIXUserName + "', '" + EscapeSqlText(ZENRETIXUserID) + "', '" + Msg_id.ToString() + "', '" + MessageGroupID.ToString() + "', '" + EscapeSqlText(SendTime) + "', '" + EscapeSqlText(urlApp) + "', '" + SendLocation + "')", myConnection);
        }

        /// <summary>
        /// One SMS worker pass over the queue. Rows come ordered by Attempts, then id, so rows with
        /// fewer attempts are tried first. A row is sent only when IsTimeToSend allows it and the
        /// row is still in the table, since another step may have deleted it after the batch was
        /// read. The attempt is recorded before sending, so lastAttemptTime moves 30 minutes ahead
        /// even if the send throws.
        /// </summary>
        public static void SendTheSMSMessages(PhoneSMSSettings PhoneSettings, MySqlConnection myConnection)
        {
            string current_school_year = "";
            short init_sequence_schoolYear = 0;
            Common_thread_safe.GetCurrentYearVars(out current_school_year, out init_sequence_schoolYear, myConnection);
            string current_school_yearXXYY = current_school_year;

            DataTable dt_SMSQueuedMessages = Get_Queued_SMS_Messages(myConnection);

            if (dt_SMSQueuedMessages.Rows.Count > 0)
            {
                for (int i = 0; i < dt_SMSQueuedMessages.Rows.Count; i++)
                {
                    DataRow QueuedMessageRow = dt_SMSQueuedMessages.Rows[i];
                    try
                    {
                        //Check the time of the message and check if it is time to send it.
                        if (Community_Message_Center.Message_Center.IsTimeToSend(QueuedMessageRow, myConnection) && Community_Message_Center.Message_Center.CheckIfQueuedMessageExists(QueuedMessageRow, myConnection))
                        {
                            // DataRow column lookup ignores case, so "Message_ID" finds the
                            // query's message_ID alias.
                            int message_ID = Convert.ToInt32(QueuedMessageRow["Message_ID"]);
                            int message_type = Convert.ToInt32(QueuedMessageRow["MessageType"]);
                            // Attempts is read before the increment, so a row on its first try
                            // goes from 0 to 1.
                            Community_Message_Center.Message_Center.UpdateMessageLastAttemptTime(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), Convert.ToInt16(QueuedMessageRow["Attempts"]) + 1, message_ID, message_type, myConnection);
                            try
                            {
                                // Send failures are logged and the loop continues; the outer catch
                                // records errors from the checks and from the attempt update for
                                // that row.
                                SendMySMSMessage(PhoneSettings, QueuedMessageRow, myConnection, current_school_yearXXYY);
                            }
                            catch (Exception ex)
                            {
                                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        GarlaVik.WorkerLog.QueueRowError("Community text message queue", myConnection.Database ?? "", QueuedMessageRow, ex, "AutoSequenceID");
                    }
                }
            }

        }

        /// <summary>
        /// Dispatches only type 1 rows, and Get_Queued_SMS_Messages selects no other type.
        /// </summary>
        private static void SendMySMSMessage(PhoneSMSSettings PhoneSettings, DataRow QueuedMessageRow, MySqlConnection myConnection, string current_school_yearXXYY)
        {
            if (Convert.ToInt16(QueuedMessageRow["MessageType"]) == 1)
            {
                SendMyTextMessage(PhoneSettings, QueuedMessageRow, myConnection, current_school_yearXXYY);
            }
        }

        /// <summary>
        /// Sends one queued text. The message text and token come from the joined message row; when
        /// that row is missing, message_ID is empty and the queue row is left in place. The opt-out
        /// line is always included and long texts become a link. After the send, the queue row is
        /// deleted whatever the outcome, so texts are not retried; SendSMSNoCallBack records the
        /// outcome in the SMS log.
        /// </summary>
        private static void SendMyTextMessage(PhoneSMSSettings PhoneSettings, DataRow QueuedMessageRow, MySqlConnection myConnection, string current_school_yearXXYY)
        {
            string ZENRETIXUserName = QueuedMessageRow["ZENRETIXUser"].ToString();
            string UserType = QueuedMessageRow["UserType"].ToString();
            string UserAutoSequenceID = QueuedMessageRow["UserAutoSequenceID"].ToString();
            string FullName = QueuedMessageRow["FullName"].ToString();
            string toPhoneNumber = QueuedMessageRow["PhoneNum"].ToString();
            string SendLocation = QueuedMessageRow["SendLocation"].ToString();

            if (QueuedMessageRow["message_ID"] != null && !string.IsNullOrEmpty(QueuedMessageRow["message_ID"].ToString()))
            {
                int message_ID = Convert.ToInt32(QueuedMessageRow["message_ID"]);
                int MessageGroupID = Convert.ToInt32(QueuedMessageRow["MessageGroupID"]);
                string message = QueuedMessageRow["message"].ToString();
                // The opt-out line is added before the length test, so its 23 characters count
                // toward the 130-character limit.
                string stopMessage = "\r\nTxt STOP to opt-out\r\n";

                message = message + stopMessage;
                if (message_ID > 0)
                {
                    // Example: a 120-character text plus the 23-character suffix is 143, over 130,
                    // so the body becomes the suffix followed by AppUrl + "/CM/SMSMsg/" + the
                    // URL-encoded token.
                    if (message.Length >= longSMSLenCut)
                    {
                        string MessageToken = QueuedMessageRow["MessageToken"].ToString();

                        // AppUrl from the settings is used first. Otherwise PhoneSMS.GetAppUrl is
                        // tried, and if it throws, the full text with the suffix is sent after
                        // all.
                        if (PhoneSettings.AppUrl.Length > 0)
                        {
                            string shortMessageUrl = PhoneSettings.AppUrl + "/CM/SMSMsg/" + HttpUtility.UrlEncode(MessageToken);
                            message = stopMessage + shortMessageUrl;
                        }
                        else
                        {
                            try
                            {
                                string shortMessageUrl = PhoneSMS.GetAppUrl(myConnection) + "/CM/SMSMsg/" + HttpUtility.UrlEncode(MessageToken);
                                message = stopMessage + shortMessageUrl;
                            }
                            catch (Exception)
                            {
                                message = QueuedMessageRow["message"].ToString() + stopMessage;
                            }
                        }
                    }

                    // The send result is not checked here; the row is removed next either way.
                    SendSMSNoCallBack(PhoneSettings, toPhoneNumber, message, UserAutoSequenceID, FullName, UserType, ZENRETIXUserName, SendLocation, message_ID, MessageGroupID, myConnection);

                    RemoveMessageFromQueue(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), myConnection);
                }
            }
        }

        /// <summary>
        /// Sends one SMS and logs it. The number must format to 10 digits and is dialled as "+1"
        /// plus those digits, from "+" plus the configured number. Only the Twilio ApiException is
        /// caught: its status, code and message are copied into a TwilioException and logged, and
        /// the SMS log gets the error message as its status. Other exceptions reach the caller.
        /// Returns the created resource, or null when none was created.
        /// </summary>
        public static Twilio.Rest.Api.V2010.Account.MessageResource SendSMSNoCallBack(PhoneSMSSettings PhoneSettings, string toPhoneNumber, string messageText, string UserAutoSequenceID, string FullName, string UserType, string ZENRETIXUserName, string SendLocation, int message_ID, int MessageGroupID, MySqlConnection myConnection)
        {
            toPhoneNumber = PhoneSMS.FormatPhoneNumber(toPhoneNumber);
            TwilioException twilioException = null;
            Twilio.Rest.Api.V2010.Account.MessageResource message = null;

            if (toPhoneNumber.Length == 10)
            {
                try
                {
                    // Sets TLS 1.2 on ServicePointManager, a process-wide setting, before each
                    // request; a new client is built per call from the account settings.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    TwilioRestClient twilio = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);
                    Twilio.Types.PhoneNumber toPhone = new Twilio.Types.PhoneNumber("+1" + toPhoneNumber);
                    Twilio.Types.PhoneNumber fromPhone = new Twilio.Types.PhoneNumber("+" + PhoneSettings.PhoneNumber);
                    string messageBody = messageText;
                    message = Twilio.Rest.Api.V2010.Account.MessageResource.Create(
                        body: messageBody,
                        from: fromPhone,
                        to: toPhone,
                        client: twilio
                    );
                }
                catch (ApiException ex)
                {
                    twilioException = new TwilioException();
                    twilioException.Status = ex.Status;
                    twilioException.Code = ex.Code;
                    twilioException.Message = ex.Message;
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                }

                if (twilioException == null)
                {
                    // Success is logged as "Sent", which InsertIntoSMSLog stores as Delivered,
                    // together with the message Sid.
                    InsertIntoSMSLog(message.Sid, UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, "Sent", SendLocation, message_ID, MessageGroupID, myConnection);
                }
                else
                {
                    InsertIntoSMSLog("", UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, twilioException.Message, SendLocation, message_ID, MessageGroupID, myConnection);
                }
            }
            else
            {
                // A number that does not format to 10 digits is logged without any Twilio request.
                InsertIntoSMSLog("", UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, "Phone number not valid", SendLocation, message_ID, MessageGroupID, myConnection);
            }

            return message;
        }


        /// <summary>
        /// Writes one SMS log row. Empty values become NULL and others are quoted. The status is
        /// reduced to two values: "Sent" in any case becomes Delivered, and anything else, such as
        /// "Phone number not valid", becomes Failed; getMessageNumbers counts these two values.
        /// Errors go to the system event log instead of being thrown.
        /// </summary>
        public static void InsertIntoSMSLog(string message_Sid, string UserAutoSequenceID, string FullName, string UserType, string toPhoneNumber, string ZENRETIXUserName, string Status, string SendLocation, int message_ID, int MessageGroupID, MySqlConnection myConnection)
        {
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            try
            {
                if (message_Sid == "")
                {
                    message_Sid = "NULL";
                }
                else
                {
                    message_Sid = "'" + message_Sid + "'";
                }
                if (UserAutoSequenceID == "")
                {
                    UserAutoSequenceID = "NULL";
                }
                else
                {
                    UserAutoSequenceID = "'" + UserAutoSequenceID + "'";
                }
                if (FullName == "")
                {
                    FullName = "NULL";
                }
                else
                {
                    FullName = Common_thread_safe.StringCleaner(FullName.Substring(0, Math.Min(FullName.Length, 100)));
                    FullName = "'" + FullName + "'";
                }
                if (UserType == "")
                {
                    UserType = "NULL";
                }
                else
                {
                    UserType = "'" + UserType + "'";
                }

                // The status is cut to 250 characters and cleaned before the comparison.
                Status = Common_thread_safe.StringCleaner(Status.Substring(0, Math.Min(Status.Length, 250)));
                if (Status.ToUpper() == "SENT")
                {
                    Status = "Delivered";
                }
                else
                {
                    Status = "Failed";
                }

                DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + community_message_center_phone_sms_log + " (message_uuid,UserAutoSequenceID,FullName,UserType,ToNumber,ZENRETIXUser,SMSStatus,SendLocation,message_ID,UpDateDate) VALUES ( " +
                      message_Sid + "," +
                      UserAutoSequenceID + "," +
                      FullName + "," +
                      UserType + ",'" +
                      toPhoneNumber + "','" +
                      ZENRETIXUserName + "','" +
                      Status + "','" +
                      SendLocation + "', " +
                      message_ID.ToString() + "," +
                      "NOW()" +
                      ");", myConnection
                    );
            }
            catch (Exception Exp)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(Exp);
            }
        }


        /// <summary>
        /// One phone worker pass. Gating and attempt recording match the SMS pass, but each send
        /// runs on its own background thread with a new connection built from connection_string.
        /// The loop does not wait for Twilio, so several calls can be in flight at once. Background
        /// threads do not keep the process alive. Work inside a thread runs through
        /// WorkerLog.Guard; the catch here only sees failures to start the thread.
        /// </summary>
        public static void SendThePhoneMessages(PhoneSMSSettings PhoneSettings, MySqlConnection myConnection, string connection_string, int client_number)
        {
            DataTable dt_PhoneQueuedMessages = Get_Queued_Phone_Messages(myConnection);

            if (dt_PhoneQueuedMessages.Rows.Count > 0)
            {


                for (int i = 0; i < dt_PhoneQueuedMessages.Rows.Count; i++)
                {
                    DataRow QueuedMessageRow = dt_PhoneQueuedMessages.Rows[i];
                    try
                    {
                        //Check the time of the message and check if it is time to send it.
                        if (Community_Message_Center.Message_Center.IsTimeToSend(QueuedMessageRow, myConnection) && Community_Message_Center.Message_Center.CheckIfQueuedMessageExists(QueuedMessageRow, myConnection))
                        {
                            // The Message_ID lookup ignores case, as in the SMS pass.
                            int message_ID = Convert.ToInt32(QueuedMessageRow["Message_ID"]);
                            int message_type = Convert.ToInt32(QueuedMessageRow["MessageType"]);
                            Community_Message_Center.Message_Center.UpdateMessageLastAttemptTime(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), Convert.ToInt16(QueuedMessageRow["Attempts"]) + 1, message_ID, message_type, myConnection);
                            try
                            {
                                // The lambda captures QueuedMessageRow, which is declared inside
                                // the loop body, so each thread keeps its own row.
                                new Thread(new ThreadStart(() =>
                                {
                                    GarlaVik.WorkerLog.Guard("Community phone call", () =>
                                      SendMyPhoneMessage(PhoneSettings, QueuedMessageRow, connection_string));
                                })) { IsBackground = true }.Start();
                            }
                            catch (Exception ex)
                            {
                                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        GarlaVik.WorkerLog.QueueRowError("Community phone message queue", myConnection.Database ?? "", QueuedMessageRow, ex, "AutoSequenceID");
                    }
                }
            }
        }

        /// <summary>
        /// Mails each sender a summary once their message is finished. It lists messages and email
        /// messages whose ResultEmailDateSent is still NULL, joined to the sender's first email
        /// address by lowest EmailAutoSequenceID, with email rows labelled type '5'. A message
        /// counts as finished when no queue rows of its kind remain. Its numbers are then gathered,
        /// a result email is built and sent to the sender through SendMessages, and
        /// ResultEmailDateSent is stamped so the message is not picked again.
        /// </summary>
        public static void SendResultEmails(MySqlConnection myConnection)
        {
            string community_message_center_queue = "community_message_center_queue";
            string Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_email_messages = "community_message_center_email_messages";

            string QueryForMessage;

            DataTable mails = new DataTable();

            mails = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT m.AutoSequenceID, m.MessageGroupID, m.MessageType, m.Title, m.ZENRETIXUserID, m.ZENRETIXUser, e.Email FROM " + community_message_center_messages + " m LEFT JOIN " + Community_Message_Center_Emails + " e ON e.UserAutoSequenceID = m.ZENRETIXUserID AND e.EmailAutoSequenceID=(SELECT EmailAutoSequenceID FROM " + Community_Message_Center_Emails + " WHERE UserAutoSequenceID = m.ZENRETIXUserID ORDER BY EmailAutoSequenceID LIMIT 0,1)WHERE m.ResultEmailDateSent IS NULL UNION SELECT em.AutoSequenceID, em.MessageGroupID, '5', em.Title, em.ZENRETIXUserID, em.ZENRETIXUser, e.Email FROM " + community_message_center_email_messages + " em LEFT JOIN " + Community_Message_Center_Emails + " e ON e.UserAutoSequenceID = em.ZENRETIXUserID AND e.EmailAutoSequenceID=(SELECT EmailAutoSequenceID FROM " + Community_Message_Center_Emails + " WHERE UserAutoSequenceID = em.ZENRETIXUserID ORDER BY EmailAutoSequenceID LIMIT 0,1)WHERE em.ResultEmailDateSent IS NULL ", myConnection);

            foreach (DataRow mail in mails.Rows)
            {
                string message_id = mail["AutoSequenceID"].ToString();
                string messageType = mail["MessageType"].ToString();

                if (messageType == "5")
                {
                    // For email messages, this finds the remaining queue rows of type 5 for this
                    // id.
                    QueryForMessage = "SELECT q.AutoSequenceID FROM " + community_message_center_queue + " q LEFT JOIN " + community_message_center_email_messages  +" m ON q.message_ID = m.AutoSequenceID  WHERE q.MessageType = '" +
                       Message_Center.MessageTypeEmail + "' AND q.message_ID = " + Convert.ToUInt32(message_id).ToString() + " ORDER BY Attempts, AutoSequenceID ASC;";
                }
                else
                {
                    // For other messages, this finds the remaining rows of call types 2, 3 and 4
                    // for this id.
                    QueryForMessage = "SELECT q.AutoSequenceID FROM " + community_message_center_queue + " q LEFT JOIN " + community_message_center_messages + " m ON q.message_ID = m.AutoSequenceID  WHERE " +
                        "(" +
                    "q.MessageType = '" + Message_Center.MessageTypeTextPhoneCall.ToString() + "'" +
                    " OR q.MessageType = '" + Message_Center.MessageTypeSavedRecordedPhoneCall.ToString() + "'" +
                    " OR q.MessageType = '" + Message_Center.MessageTypeUnsavedRecordedPhoneCall.ToString() + "'" +
                    ") AND q.message_ID = " + Convert.ToUInt32(message_id).ToString() + " ORDER BY Attempts, AutoSequenceID ASC;";
                }


                DataTable dtQueue = DataAccess_thread_safe.RunSqlQuerywithDataTable(QueryForMessage, myConnection);
                if (dtQueue.Rows.Count == 0)
                {
                    // Email is NULL from the LEFT JOIN when the sender has no address; whatever it
                    // holds becomes the request's reply-to address.
                    string adult_email = mail["Email"].ToString();
                    string sender_id = mail["ZENRETIXUserID"].ToString();
                    string sender_name = mail["ZENRETIXUser"].ToString();
                    // "title" matches the Title column because DataRow lookup ignores case.
                    string message_title = mail["title"].ToString();
                    string message_type = messageType;
                    bool is_send_senders_copy = false;

                    string sent;
                    string total;
                    string success;
                    string failed;
                    string status;
                    string totalMessagesQueued;
                    string totalMessagesStillInQueue;
                    // Counts for the summary; getMessageNumbers describes how each figure is
                    // computed.
                    getMessageNumbers(message_id, messageType, myConnection, out sent, out total, out success, out failed, out status, out totalMessagesQueued, out totalMessagesStillInQueue);


                    DataTable dt_Users_Not_Sent;
                    DataView dv_sent;
                    DataView dv_not_sent;

                    // Re-enters SendMessages as an email send in mode R with the sender's user id
                    // as the only selected id, so the summary goes to that user's verified
                    // addresses through the normal queue. The output tables are not used.
                    SendMessages(LoadMessagingResultData(true, message_id, message_type, message_title, adult_email, sender_id, sender_name, sent, total, success, failed, myConnection), "Community Messenger", "R", sender_id, is_send_senders_copy, myConnection, out dt_Users_Not_Sent, out dv_sent, out dv_not_sent);

                    string tableName;

                    if (messageType == "5")
                    {
                        tableName = community_message_center_email_messages;
                    }
                    else
                    {
                        tableName = community_message_center_messages;
                    }
                    // Stamps the row in the table it came from so the next pass skips it.
                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tableName + " SET ResultEmailDateSent = NOW() WHERE AutoSequenceID = " + message_id + ";", myConnection);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread with its own connection object. Type 2 rows go to text-to-speech
        /// and type 3 rows go to recorded playback; other types do nothing here.
        /// </summary>
        public static void SendMyPhoneMessage(PhoneSMSSettings PhoneSettings, DataRow QueuedMessageRow, string connection_string)
        {
            MySqlConnection myConnection = new MySqlConnection(connection_string);

            if (Convert.ToInt16(QueuedMessageRow["MessageType"]) == Community_Message_Center.Message_Center.MessageTypeTextPhoneCall)
            {
                SendMyTextCall(PhoneSettings, QueuedMessageRow, myConnection);
            }
            else if (Convert.ToInt16(QueuedMessageRow["MessageType"]) == Community_Message_Center.Message_Center.MessageTypeSavedRecordedPhoneCall)
            {
                SendMyRecordedCall(PhoneSettings, QueuedMessageRow, myConnection);
            }
        }


        /// <summary>
        /// Builds the call for a recorded message. When RecordingTwiMLBin is empty, Twilio is
        /// pointed at the app's PlayRecordUrl endpoint under BaseUrl, with the recording URL
        /// appended as is. Otherwise the TwiML bin path is used, which URL-encodes the recording
        /// URL itself. An empty message_ID, from a missing message row, leaves the queue row
        /// untouched.
        /// </summary>
        private static void SendMyRecordedCall(PhoneSMSSettings PhoneSettings, DataRow QueuedMessageRow, MySqlConnection myConnection)
        {
            string ZENRETIXUserName = QueuedMessageRow["ZENRETIXUser"].ToString();
            UInt32 AutoSequenceID = Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]);
            string UserAutoSequenceID = QueuedMessageRow["UserAutoSequenceID"].ToString();
            string FullName = QueuedMessageRow["FullName"].ToString();
            string UserType = QueuedMessageRow["UserType"].ToString();
            short Attempts = Convert.ToInt16(QueuedMessageRow["Attempts"]);
            string toPhoneNumber = QueuedMessageRow["PhoneNum"].ToString();
            string SendLocation = QueuedMessageRow["SendLocation"].ToString();
            string urlApp = QueuedMessageRow["BaseUrl"].ToString();

            if (QueuedMessageRow["message_ID"] != null && !string.IsNullOrEmpty(QueuedMessageRow["message_ID"].ToString()))
            {
                int message_ID = Convert.ToInt32(QueuedMessageRow["message_ID"]);
                int MessageGroupID = Convert.ToInt32(QueuedMessageRow["MessageGroupID"]);
                string recordingUrl = QueuedMessageRow["recordingUrl"].ToString();


                string Action_url = urlApp + "/ZENRETIX/PhoneWebService.asmx/PlayRecordUrl?RecordUrl=" + recordingUrl;

                if (string.IsNullOrEmpty(PhoneSettings.RecordingTwiMLBin))
                {
                    MakeCallFromQueue(PhoneSettings, AutoSequenceID, toPhoneNumber, recordingUrl, UserAutoSequenceID, FullName, UserType, ZENRETIXUserName, urlApp, Action_url, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
                else
                {
                    MakeCallFromTwiMLQueue(PhoneSettings, AutoSequenceID, toPhoneNumber, recordingUrl, UserAutoSequenceID, FullName, UserType, ZENRETIXUserName, urlApp, recordingUrl, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
            }
        }


        /// <summary>
        /// Places one recorded call through a TwiML bin. The caller ID is the BuildingNum 0 entry
        /// in CallerIDs, else CallerIDNum, else the account number. On success the call is logged
        /// and its Sid saved on the queue row so IsTimeToSend can poll its status. Rate limiting
        /// resets the row for a retry in about a minute, other Twilio errors are logged and the row
        /// waits for its next attempt, and an invalid number is logged and the row deleted.
        /// </summary>
        private static void MakeCallFromTwiMLQueue(PhoneSMSSettings PhoneSettings, UInt32 AutoSequenceID, string toPhoneNumber, string RecordUrl, string UserAutoSequenceID, string FullName, string UserType, string ZENRETIXUserName, string urlApp, string Recording_url, string SendLocation, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
        {
            // The URL is the prefix, the trimmed bin id, the encoded recording URL and the
            // configured voice.
            var test_url = new Uri(TwilitoTwilmlURL + PhoneSettings.RecordingTwiMLBin.ToString().Trim() + "?RecordUrl=" + System.Web.HttpUtility.UrlEncode(Recording_url) + "&Voice=" + PhoneSettings.DefaultVoice);

            toPhoneNumber = PhoneSMS.FormatPhoneNumber(toPhoneNumber);
            TwilioException twilioException = null;
            Twilio.Rest.Api.V2010.Account.CallResource call = null;
            if (toPhoneNumber.Length == 10)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    TwilioRestClient twilio = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

                    //Check if there is an ID for the message
                    string callerId = "";
                    // DataTable filter expression selecting the caller ID row for BuildingNum 0.
                    string findRow = "BuildingNum = " + 0;
                    DataRow[] callerIDRows = PhoneSettings.CallerIDs.Select(findRow);

                    //New for phone/sms settings screen
                    if (callerIDRows.Length != 0)
                        callerId = callerIDRows[0]["CallerID"].ToString();
                    else if (PhoneSettings.CallerIDNum != null && PhoneSettings.CallerIDNum != "")
                        callerId = PhoneSettings.CallerIDNum;
                    else
                        callerId = PhoneSettings.PhoneNumber;

                    Twilio.Types.PhoneNumber toPhone = new Twilio.Types.PhoneNumber("+1" + toPhoneNumber);
                    Twilio.Types.PhoneNumber fromPhone = new Twilio.Types.PhoneNumber("+" + callerId);
                    Uri url = test_url;
                    Twilio.Http.HttpMethod test_method = new Twilio.Http.HttpMethod("GET");
                    // Twilio posts call status changes to this app endpoint; machine detection is
                    // passed as "False".
                    Uri statusCallbackUrl = new Uri(urlApp + "/ZENRETIX/PhoneWebService.asmx/CommunityMessageStatusCallback");
                    string machineDetection = "False";
                    Twilio.Http.HttpMethod myStatusCallbackMethod = new Twilio.Http.HttpMethod("POST");
                    call = Twilio.Rest.Api.V2010.Account.CallResource.Create(
              to: toPhone,
              from: fromPhone,
              url: url,
              method: test_method,
              statusCallback: statusCallbackUrl,
              machineDetection: machineDetection,
              statusCallbackMethod: myStatusCallbackMethod,
              client: twilio
          );
                }
                catch (ApiException ex)
                {
                    twilioException = new TwilioException();
                    twilioException.Status = ex.Status;
                    twilioException.Code = ex.Code;
                    twilioException.Message = ex.Message;
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                }

                if (twilioException == null)
                {
                    InsertIntoCallLog(call.Sid, UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, call.Status.ToString(), SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                    // The Sid stored as CallUUID is what TimeToResendQueuedCall and
                    // UpdateCallStatus look up later.
                    UpdateCallUUIDInQueue(AutoSequenceID, call.Sid, myConnection);
                }
                else if (twilioException.Status == 429 || twilioException.Code == 20429 || twilioException.Message.Equals("Too Many Requests"))
                {
                    // Status 429, code 20429 or the message "Too Many Requests" counts as rate
                    // limiting, and the attempt is handed back instead of being logged.
                    ResetMessageLastAttemptTimeAndAttempt(AutoSequenceID, myConnection);
                }
                else
                {
                    InsertIntoCallLog("", UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, twilioException.Message, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
            }
            else
            {
                InsertIntoCallLog("", UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, "Phone number not valid", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                // An invalid number is logged and its queue row deleted straight away.
                RemoveMessageFromQueue(AutoSequenceID, myConnection);
            }
        }

        /// <summary>
        /// Same as MakeCallFromTwiMLQueue, except that Twilio fetches the call instructions from
        /// Action_url, the app's own endpoint.
        /// </summary>
        private static void MakeCallFromQueue(PhoneSMSSettings PhoneSettings, UInt32 AutoSequenceID, string toPhoneNumber, string RecordUrl, string UserAutoSequenceID, string FullName, string UserType, string ZENRETIXUserName, string urlApp, string Action_url, string SendLocation, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
        {
            toPhoneNumber = PhoneSMS.FormatPhoneNumber(toPhoneNumber);
            TwilioException twilioException = null;
            Twilio.Rest.Api.V2010.Account.CallResource call = null;
            if (toPhoneNumber.Length == 10)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    TwilioRestClient twilio = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

                    //Check if there is an ID for the message
                    string callerId = "";
                    string findRow = "BuildingNum = " + 0;
                    DataRow[] callerIDRows = PhoneSettings.CallerIDs.Select(findRow);

                    //New for phone/sms settings screen
                    if (callerIDRows.Length != 0)
                        callerId = callerIDRows[0]["CallerID"].ToString();
                    else if (PhoneSettings.CallerIDNum != null && PhoneSettings.CallerIDNum != "")
                        callerId = PhoneSettings.CallerIDNum;
                    else
                        callerId = PhoneSettings.PhoneNumber;

                    Twilio.Types.PhoneNumber toPhone = new Twilio.Types.PhoneNumber("+1" + toPhoneNumber);
                    Twilio.Types.PhoneNumber fromPhone = new Twilio.Types.PhoneNumber("+" + callerId);
                    Uri url = new Uri(Action_url);
                    Twilio.Http.HttpMethod test_method = new Twilio.Http.HttpMethod("GET");
                    Uri statusCallbackUrl = new Uri(urlApp + "/ZENRETIX/PhoneWebService.asmx/CommunityMessageStatusCallback");
                    string machineDetection = "False";
                    Twilio.Http.HttpMethod myStatusCallbackMethod = new Twilio.Http.HttpMethod("POST");
                    call = Twilio.Rest.Api.V2010.Account.CallResource.Create(
              to: toPhone,
              from: fromPhone,
              url: url,
              method: test_method,
              statusCallback: statusCallbackUrl,
              machineDetection: machineDetection,
              statusCallbackMethod: myStatusCallbackMethod,
              client: twilio
          );
                }
                catch (ApiException ex)
                {
                    twilioException = new TwilioException();
                    twilioException.Status = ex.Status;
                    twilioException.Code = ex.Code;
                    twilioException.Message = ex.Message;
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                }

                if (twilioException == null)
                {
                    InsertIntoCallLog(call.Sid, UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, call.Status.ToString(), SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                    UpdateCallUUIDInQueue(AutoSequenceID, call.Sid, myConnection);
                }
                else if (twilioException.Status == 429 || twilioException.Code == 20429 || twilioException.Message.Equals("Too Many Requests"))
                {
                    // Rate limited: the attempt is handed back and retried on a later pass.
                    ResetMessageLastAttemptTimeAndAttempt(AutoSequenceID, myConnection);
                }
                else
                {
                    InsertIntoCallLog("", UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, twilioException.Message, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
            }
            else
            {
                InsertIntoCallLog("", UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, "Phone number not valid", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                // An invalid number is logged and its queue row deleted straight away.
                RemoveMessageFromQueue(AutoSequenceID, myConnection);
            }
        }


        //Making text-to-speech calls
        private static void SendMyTextCall(PhoneSMSSettings PhoneSettings, DataRow QueuedMessageRow, MySqlConnection myConnection)
        {
            // Builds a text-to-speech call from a queued row. The spoken text and LanguageCode
            // come from the joined message row, and the app endpoint SpeakText receives both in
            // its query string with the text URL-encoded. An empty TextToVoiceTwiMLBin selects
            // that endpoint; otherwise the TwiML bin path is used. An empty message_ID leaves the
            // queue row in place.
            string ZENRETIXUserName = QueuedMessageRow["ZENRETIXUser"].ToString();
            uint AutoSequenceID = Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]);
            string UserAutoSequenceID = QueuedMessageRow["UserAutoSequenceID"].ToString();
            string FullName = QueuedMessageRow["FullName"].ToString();
            string UserType = QueuedMessageRow["UserType"].ToString();
            string SendLocation = QueuedMessageRow["SendLocation"].ToString();
            short Attempts = Convert.ToInt16(QueuedMessageRow["Attempts"]);
            string toPhoneNumber = QueuedMessageRow["PhoneNum"].ToString();
            string LanguageCode = QueuedMessageRow["LanguageCode"].ToString(); //Pull the language code from the Queue Message Row
            string urlApp = QueuedMessageRow["BaseUrl"].ToString();

            if (QueuedMessageRow["message_ID"] != null && !string.IsNullOrEmpty(QueuedMessageRow["message_ID"].ToString()))
            {
                int message_ID = Convert.ToInt32(QueuedMessageRow["message_ID"]);
                int MessageGroupID = Convert.ToInt32(QueuedMessageRow["MessageGroupID"]);
                string message = QueuedMessageRow["message"].ToString();


                // Example: the text "School closed" with code es gives
                // .../SpeakText?CallText=School+closed&LanguageCode=es.
                string Action_url = urlApp + "/ZENRETIX/PhoneWebService.asmx/SpeakText?CallText=" + System.Web.HttpUtility.UrlEncode(message) + "&LanguageCode=" + LanguageCode;

                if (string.IsNullOrEmpty(PhoneSettings.TextToVoiceTwiMLBin))
                {
                    SpeakCallFromQueue(PhoneSettings, AutoSequenceID, toPhoneNumber, message, UserAutoSequenceID, FullName, UserType, ZENRETIXUserName, urlApp, Action_url, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
                else
                {
                    SpeakCallFromTwiMLQueue(PhoneSettings, AutoSequenceID, toPhoneNumber, message, UserAutoSequenceID, FullName, UserType, ZENRETIXUserName, urlApp, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
            }
        }


        //Text-to-speech Call
        private static bool SpeakCallFromTwiMLQueue(PhoneSMSSettings PhoneSettings, UInt32 AutoSequenceID, string toPhoneNumber, string callText, string UserAutoSequenceID, string FullName, string UserType, string ZENRETIXUserName, string urlApp, string SendLocation, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
        {
            // Places one text-to-speech call through a TwiML bin, with the same caller ID choice,
            // logging and retry handling as the recorded TwiML path. The URL carries the encoded
            // text and the configured voice.
            var test_url = new Uri(TwilitoTwilmlURL + PhoneSettings.TextToVoiceTwiMLBin.ToString().Trim() + "?CallText=" + System.Web.HttpUtility.UrlEncode(callText) + "&Voice=" + PhoneSettings.DefaultVoice);

            bool returnValue = false;
            toPhoneNumber = PhoneSMS.FormatPhoneNumber(toPhoneNumber);
            TwilioException twilioException = null;
            Twilio.Rest.Api.V2010.Account.CallResource call = null;
            if (toPhoneNumber.Length == 10)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    TwilioRestClient twilio = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

                    //Check if there is an ID for the message
                    string callerId = "";
                    string findRow = "BuildingNum = " + 0;
                    DataRow[] callerIDRows = PhoneSettings.CallerIDs.Select(findRow);

                    //New for phone/sms settings screen
                    if (callerIDRows.Length != 0)
                        callerId = callerIDRows[0]["CallerID"].ToString();
                    else if (PhoneSettings.CallerIDNum != null && PhoneSettings.CallerIDNum != "")
                        callerId = PhoneSettings.CallerIDNum;
                    else
                        callerId = PhoneSettings.PhoneNumber;

                    Twilio.Types.PhoneNumber toPhone = new Twilio.Types.PhoneNumber("+1" + toPhoneNumber);
                    Twilio.Types.PhoneNumber fromPhone = new Twilio.Types.PhoneNumber("+" + callerId);
                    Uri url = test_url;
                    Twilio.Http.HttpMethod test_method = new Twilio.Http.HttpMethod("GET");
                    Uri statusCallbackUrl = new Uri(urlApp + "/ZENRETIX/PhoneWebService.asmx/CommunityMessageStatusCallback");
                    string machineDetection = "False";
                    Twilio.Http.HttpMethod myStatusCallbackMethod = new Twilio.Http.HttpMethod("POST");
                    call = Twilio.Rest.Api.V2010.Account.CallResource.Create(
                      to: toPhone,
                      from: fromPhone,
                      url: url,
                      method: test_method,
                      statusCallback: statusCallbackUrl,
                      machineDetection: machineDetection,
                      statusCallbackMethod: myStatusCallbackMethod,
                      client: twilio
                    );
                }
                catch (ApiException ex)
                {
                    twilioException = new TwilioException();
                    twilioException.Status = ex.Status;
                    twilioException.Code = ex.Code;
                    twilioException.Message = ex.Message;
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                }

                if (twilioException == null)
                {
                    InsertIntoCallLog(call.Sid, UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, call.Status.ToString(), SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                    UpdateCallUUIDInQueue(AutoSequenceID, call.Sid, myConnection);
                }
                else if (twilioException.Status == 429 || twilioException.Code == 20429 || twilioException.Message.Equals("Too Many Requests"))
                {
                    ResetMessageLastAttemptTimeAndAttempt(AutoSequenceID, myConnection);
                }
                else
                {
                    InsertIntoCallLog("", UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, twilioException.Message, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
            }
            else
            {
                InsertIntoCallLog("", UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, "Phone number not valid", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                returnValue = false;
                RemoveMessageFromQueue(AutoSequenceID, myConnection);
            }

            return returnValue;
        }

        //SpeakCall
        public static bool SpeakCallFromQueue(PhoneSMSSettings PhoneSettings, UInt32 AutoSequenceID, string toPhoneNumber, string callText, string UserAutoSequenceID, string FullName, string UserType, string ZENRETIXUserName, string urlApp, string Action_url, string SendLocation, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
        {
            // Text-to-speech call through the app's SpeakText endpoint given as Action_url. It
            // mirrors MakeCallFromQueue, except that no statusCallbackMethod is passed, so the
            // Twilio library's default method applies to the status callback.
            bool returnValue = false;
            toPhoneNumber = PhoneSMS.FormatPhoneNumber(toPhoneNumber);
            TwilioException twilioException = null;
            Twilio.Rest.Api.V2010.Account.CallResource call = null;
            if (toPhoneNumber.Length == 10)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    TwilioRestClient twilio = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

                    //Check if there is an ID for the message
                    string callerId = "";
                    string findRow = "BuildingNum = " + 0;
                    DataRow[] callerIDRows = PhoneSettings.CallerIDs.Select(findRow);

                    //New for phone/sms settings screen
                    if (callerIDRows.Length != 0)
                        callerId = callerIDRows[0]["CallerID"].ToString();
                    else if (PhoneSettings.CallerIDNum != null && PhoneSettings.CallerIDNum != "")
                        callerId = PhoneSettings.CallerIDNum;
                    else
                        callerId = PhoneSettings.PhoneNumber;

                    Twilio.Types.PhoneNumber toPhone = new Twilio.Types.PhoneNumber("+1" + toPhoneNumber);
                    Twilio.Types.PhoneNumber fromPhone = new Twilio.Types.PhoneNumber("+" + callerId);
                    Uri url = new Uri(Action_url);
                    Twilio.Http.HttpMethod test_method = new Twilio.Http.HttpMethod("GET");
                    Uri statusCallbackUrl = new Uri(urlApp + "/ZENRETIX/PhoneWebService.asmx/CommunityMessageStatusCallback");
                    string machineDetection = "False";

                    call = Twilio.Rest.Api.V2010.Account.CallResource.Create(
                      to: toPhone,
                      from: fromPhone,
                      url: url,
                      method: test_method,
                      statusCallback: statusCallbackUrl,
                      machineDetection: machineDetection,
                      client: twilio
                    );
                }
                catch (ApiException ex)
                {
                    twilioException = new TwilioException();
                    twilioException.Status = ex.Status;
                    twilioException.Code = ex.Code;
                    twilioException.Message = ex.Message;
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                }

                if (twilioException == null)
                {
                    InsertIntoCallLog(call.Sid, UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, call.Status.ToString(), SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                    UpdateCallUUIDInQueue(AutoSequenceID, call.Sid, myConnection);
                }
                else if (twilioException.Status == 429 || twilioException.Code == 20429 || twilioException.Message.Equals("Too Many Requests"))
                {
                    ResetMessageLastAttemptTimeAndAttempt(AutoSequenceID, myConnection);
                }
                else
                {
                    InsertIntoCallLog("", UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, twilioException.Message, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
            }
            else
            {
                InsertIntoCallLog("", UserAutoSequenceID, FullName, UserType, toPhoneNumber, ZENRETIXUserName, "Phone number not valid", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                returnValue = false;
                RemoveMessageFromQueue(AutoSequenceID, myConnection);
            }

            return returnValue;
        }

        /// <summary>
        /// Records the Twilio call Sid on the queue row; later status polling and deletion by UUID
        /// rely on it.
        /// </summary>
        private static void UpdateCallUUIDInQueue(UInt32 AutoSequenceID, string CallUUID, MySqlConnection myConnection)
        {
            DataAccess_thread_safe.RunNonQueryTransaction("UPDATE community_message_center_queue SET CallUUID='" + CallUUID + "' WHERE AutoSequenceID='" + AutoSequenceID.ToString() + "'", myConnection);

        }

        /// <summary>
        /// Hands a rate-limited attempt back: lastAttemptTime becomes one minute from now and
        /// Attempts drops by one, undoing the increment UpdateMessageLastAttemptTime made before
        /// the call. A row that went from 1 to 2 returns to 1 and becomes due again after a minute
        /// rather than thirty.
        /// </summary>
        private static void ResetMessageLastAttemptTimeAndAttempt(UInt32 AutoSequenceID, MySqlConnection myConnection)
        {
            DateTime dt = DateTime.Now;
            dt = dt.AddMinutes(1);
            string zeroYear = dt.ToString("yyyy-MM-dd H:mm:ss");
            DataAccess_thread_safe.RunNonQueryTransaction("UPDATE community_message_center_queue SET lastAttemptTime='" + zeroYear + "', Attempts=Attempts-1 WHERE AutoSequenceID = " + AutoSequenceID.ToString() + ";", myConnection);
        }

        /// <summary>
        /// Writes one call log row. Empty values become NULL, and the status is reduced to
        /// Delivered for "SENT" in any case and Failed for anything else, including the Twilio
        /// status text the call paths pass on success. UpdateCallStatus later overwrites CallStatus
        /// with the status fetched from Twilio, which is what getMessageNumbers checks for
        /// completed. Errors go to the system event log.
        /// </summary>
        public static void InsertIntoCallLog(string CallID, string UserAutoSequenceID, string FullName, string UserType, string toPhoneNumber, string ZENRETIXUserName, string Status, string SendLocation, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
        {
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            try
            {
                if (CallID == "")
                {
                    CallID = "NULL";
                }
                else
                {
                    CallID = "'" + CallID + "'";
                }
                if (UserAutoSequenceID == "")
                {
                    UserAutoSequenceID = "NULL";
                }
                else
                {
                    UserAutoSequenceID = "'" + UserAutoSequenceID + "'";
                }
                if (FullName == "")
                {
                    FullName = "NULL";
                }
                else
                {
                    FullName = Common_thread_safe.StringCleaner(FullName.Substring(0, Math.Min(FullName.Length, 100)));
                    FullName = "'" + FullName + "'";
                }
                if (UserType == "")
                {
                    UserType = "NULL";
                }
                else
                {
                    UserType = "'" + UserType + "'";
                }

                Status = Common_thread_safe.StringCleaner(Status.Substring(0, Math.Min(Status.Length, 250)));

                if (Status.ToUpper() == "SENT")
                {
                    Status = "Delivered";
                }
                else
                {
                    Status = "Failed";
                }

                DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + community_message_center_phone_call_log + " (CallUUID,UserAutoSequenceID,FullName,UserType,ToNumber,ZENRETIXUser,CallStatus,SendLocation,message_ID,MessageGroupID,Attempts,UpDateDate) VALUES ( " +
                      CallID + "," +
                      UserAutoSequenceID + "," +
                      FullName + "," +
                      UserType + ",'" +
                      toPhoneNumber + "','" +
                      ZENRETIXUserName + "','" +
                      Status + "','" +
                      SendLocation + "', " +
                      message_ID.ToString() + ", " +
                      MessageGroupID.ToString() + ", " +
                      Attempts.ToString() + "," +
                      "NOW()" +
                      ");", myConnection
                    );
            }
            catch (Exception Exp)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(Exp);
            }
        }


        /// <summary>
        /// One email worker pass, with the same gating and attempt recording as the other passes
        /// but using IsTimeToSendEmail, which has no call status to poll. After the loop,
        /// attachment cleanup runs, throttled to once an hour per database.
        /// </summary>
        public static void SendTheEmailMessages(MySqlConnection myConnection)
        {
            string current_school_year = "";
            short init_sequence_schoolYear = 0;
            Common_thread_safe.GetCurrentYearVars(out current_school_year, out init_sequence_schoolYear, myConnection);
            string current_school_yearXXYY = current_school_year;

            DataTable dt_EmailQueuedMessages = Get_Queued_Email_Messages(myConnection);

            if (dt_EmailQueuedMessages.Rows.Count > 0)
            {

                for (int i = 0; i < dt_EmailQueuedMessages.Rows.Count; i++)
                {

                    DataRow QueuedMessageRow = dt_EmailQueuedMessages.Rows[i];
                    try
                    {
                        //Check the time of the message and check if it is time to send it.
                        if (Community_Message_Center.Message_Center.IsTimeToSendEmail(QueuedMessageRow, myConnection) && Community_Message_Center.Message_Center.CheckIfQueuedMessageExists(QueuedMessageRow, myConnection))
                        {
                            int message_ID = Convert.ToInt32(QueuedMessageRow["Message_ID"]);
                            int message_type = Convert.ToInt32(QueuedMessageRow["MessageType"]);
                            // Recording the attempt first also updates the email message's
                            // MessageStatus.
                            Community_Message_Center.Message_Center.UpdateMessageLastAttemptTime(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), Convert.ToInt16(QueuedMessageRow["Attempts"]) + 1, message_ID, message_type, myConnection);
                            try
                            {
                                SendMyEmailMessage(QueuedMessageRow, myConnection, current_school_yearXXYY);
                            }
                            catch (Exception ex)
                            {
                                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        GarlaVik.WorkerLog.QueueRowError("Community email message queue", myConnection.Database ?? "", QueuedMessageRow, ex, "AutoSequenceID");
                    }
                }
            }
            try
            {
                RemoveOldAttachments(myConnection);
            }
            catch (Exception ex)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
            }
        }

        // Only needs to run periodically as the attachment blobs do not become useless until the
        // queue time has passed, so this is gated by a per-database hourly throttle.
        private static void RemoveOldAttachments(MySqlConnection myConnection)
        {
            // Skips when this database was cleaned within the last hour. The time is stored before
            // the work runs, so a failed cleanup also waits an hour before the next try.
            DateTime lastRun;
            if (lastAttachmentCleanup.TryGetValue(myConnection.Database ?? "", out lastRun) && lastRun > DateTime.Now.AddHours(-1))
                return;
            lastAttachmentCleanup[myConnection.Database ?? ""] = DateTime.Now;

            string community_message_center_queue = "community_message_center_queue";
            string community_message_center_email_messages = "community_message_center_email_messages";
            try
            {
                // Email messages that still hold attachment data but have no queue rows left no
                // longer need it, so all four slots of each are set to NULL in one UPDATE; ids 12
                // and 15 give IN (12,15).
                DataTable dt_attachment_messages = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT e.AutoSequenceID FROM " + community_message_center_email_messages + " e WHERE ((LENGTH(e.Email_Attachment1)>0) OR (LENGTH(e.Email_Attachment2)>0) OR (LENGTH(e.Email_Attachment3)>0) OR (LENGTH(e.Email_Attachment4)>0)) AND NOT EXISTS (SELECT 1 FROM " + community_message_center_queue + " q WHERE q.Message_ID=e.AutoSequenceID);", myConnection);
                if (dt_attachment_messages.Rows.Count > 0)
                {
                    string idList = "";
                    foreach (DataRow dr in dt_attachment_messages.Rows)
                    {
                        if (idList.Length > 0) idList += ",";
                        idList += dr["AutoSequenceID"].ToString();
                    }
                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + community_message_center_email_messages + " SET Email_Attachment1=NULL, Email_Attachment2=NULL, Email_Attachment3=NULL, Email_Attachment4=NULL WHERE AutoSequenceID IN (" + idList + ");", myConnection);
                }
            }
            catch (Exception ex)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
            }
        }

        /// <summary>
        /// Decides whether an email row is due. The current time must be past SendDateTime, and
        /// also past lastAttemptTime when one is set. UpdateMessageLastAttemptTime sets that time
        /// 30 minutes ahead, so it works as the earliest next try. Non-text rows that have reached
        /// PhoneSMS.MaxCallAttempts are deleted and reported as not due.
        /// </summary>
        private static bool IsTimeToSendEmail(DataRow QueuedMessageRow, MySqlConnection myConnection)
        {
            DateTime Now = DateTime.Now;


            bool timeToSend = false;
            DateTime SendDateTime = Convert.ToDateTime(QueuedMessageRow["SendDateTime"]);


            // DateTime.Compare greater than 0 means strictly later, so a row scheduled for exactly
            // the current moment waits for the next pass.
            if (DateTime.Compare(Now, SendDateTime) > 0)
            {
                string lastAttemptTime = QueuedMessageRow["lastAttemptTime"].ToString();

                if (lastAttemptTime.Length > 0)
                {
                    if (DateTime.Compare(Now, Convert.ToDateTime(lastAttemptTime)) > 0)
                    {
                        timeToSend = true;
                    }
                }
                else
                {
                    timeToSend = true;
                }
            }
            // If the limit is 3, a row with Attempts 3 is deleted here. Text rows are exempt from
            // this limit.
            if ((Convert.ToInt16(QueuedMessageRow["Attempts"])) >= PhoneSMS.MaxCallAttempts && (Convert.ToInt16(QueuedMessageRow["MessageType"])) != MessageTypeText)
            {
                RemoveMessageFromQueue(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), myConnection);
                timeToSend = false;
            }

            return timeToSend;
        }

        /// <summary>
        /// Same due check as IsTimeToSendEmail, plus call status. A row that already holds a
        /// CallUUID is resent only when TimeToResendQueuedCall finds the last call busy,
        /// unanswered, canceled or failed. Polling may itself delete the row through
        /// UpdateCallStatus when the call completed.
        /// </summary>
        private static bool IsTimeToSend(DataRow QueuedMessageRow, MySqlConnection myConnection)
        {
            DateTime Now = DateTime.Now;

            bool timeToSend = false;
            DateTime SendDateTime = Convert.ToDateTime(QueuedMessageRow["SendDateTime"]);

            if (DateTime.Compare(Now, SendDateTime) > 0)
            {
                string lastAttemptTime = QueuedMessageRow["lastAttemptTime"].ToString();

                if (lastAttemptTime.Length > 0)
                {
                    if (DateTime.Compare(Now, Convert.ToDateTime(lastAttemptTime)) > 0)
                    {
                        // Trimmed, so a blank CallUUID counts as no previous call.
                        string CallUUID = QueuedMessageRow["CallUUID"].ToString().Trim();

                        if (CallUUID.Length > 0)
                        {
                            if (TimeToResendQueuedCall(CallUUID, myConnection))
                            {
                                timeToSend = true;
                            }
                            else
                            {
                                timeToSend = false;
                            }
                        }
                        else
                        {
                            timeToSend = true;
                        }
                    }
                }
                else
                {
                    timeToSend = true;
                }
            }

            if (Convert.ToInt16(QueuedMessageRow["Attempts"]) >= PhoneSMS.MaxCallAttempts && (Convert.ToInt16(QueuedMessageRow["MessageType"])) != MessageTypeText)
            {
                RemoveMessageFromQueue(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), myConnection);
                timeToSend = false;
            }

            return timeToSend;
        }

        /// <summary>
        /// Any other status, including in-progress states and the "Failed" default that
        /// UpdateCallStatus returns when the fetch fails, means no resend. The comparison is
        /// case-sensitive.
        /// </summary>
        private static bool TimeToResendQueuedCall(string CallUUID, MySqlConnection myConnection)
        {
            bool timeToResend = false;
            string CallStatus = "";

            // Passing an empty origStatus makes UpdateCallStatus write the fetched status to the
            // call log every time.
            CallStatus = UpdateCallStatus(CallUUID, "", myConnection);

            switch (CallStatus)
            {
                case "busy":
                    timeToResend = true;
                    break;
                case "no-answer":
                    timeToResend = true;
                    break;
                case "canceled":
                    timeToResend = true;
                    break;
                case "failed":
                    timeToResend = true;
                    break;
            }

            return timeToResend;
        }

        /// <summary>
        /// Fetches the call from Twilio using the stored settings. When the status differs from
        /// origStatus, CallStatus and AnsweredBy are written to the call log, and a completed call
        /// has its queue row deleted by UUID. An ApiException with code 20404 also deletes the
        /// queue row; other ApiExceptions leave the returned status at "Failed".
        /// </summary>
        public static string UpdateCallStatus(string CallUUID, string origStatus, MySqlConnection myConnection)
        {
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";

            //Load needed Settings Vars
            PhoneSMSSettings PhoneSettings = PhoneSMS.LoadSettings(myConnection);

            // TLS 1.2 is set process-wide before the fetch.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            TwilioRestClient twilio = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

            string CallStatus = "Failed";

            try
            {
                Twilio.Rest.Api.V2010.Account.CallResource call = Twilio.Rest.Api.V2010.Account.CallResource.Fetch(pathSid: CallUUID,
                                                                                                                    client: twilio);
                if (!origStatus.Equals(call.Status.ToString()))
                {
                    try
                    {
                        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + community_message_center_phone_call_log + " SET CallStatus = '" + call.Status + "' , AnsweredBy = '" + call.AnsweredBy + "'  WHERE CallUUID = '" + CallUUID + "';", myConnection);
                    }
                    catch (Exception Exp)
                    {
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(Exp);
                    }
                }
                CallStatus = call.Status.ToString();
                if (CallStatus.Equals("completed"))
                {
                    RemoveMessageFromQueueUUID(CallUUID, myConnection);
                }
            }
            catch (ApiException ex)
            {
                if (ex.Code.ToString().Equals("20404"))
                {
                    RemoveMessageFromQueueUUID(CallUUID, myConnection);
                }
            }

            return CallStatus;
        }

        /// <summary>
        /// Deletes every queue row carrying this CallUUID.
        /// </summary>
        public static void RemoveMessageFromQueueUUID(string CallUUID, MySqlConnection myConnection)
        {
            string community_message_center_queue = "community_message_center_queue";
            DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + community_message_center_queue + " WHERE (`CallUUID` = '" + CallUUID + "');", myConnection);
        }

        /// <summary>
        /// Deletes one queue row by id.
        /// </summary>
        private static void RemoveMessageFromQueue(UInt32 messageToRemove, MySqlConnection myConnection)
        {
            string community_message_center_queue = "community_message_center_queue";
            DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + community_message_center_queue + " WHERE AutoSequenceID = " + messageToRemove.ToString() + ";", myConnection);
        }

        /// <summary>
        /// Pushes lastAttemptTime ten minutes ahead for rows with this CallUUID, delaying their
        /// next attempt by that much.
        /// </summary>
        public static void UpdateMessageLastAttemptTimeByCallUUID(string CallUUID, MySqlConnection myConnection)
        {
            string community_message_center_queue = "community_message_center_queue";
            DateTime dt = DateTime.Now;
            dt = dt.AddMinutes(10);
            string addTime = dt.ToString("yyyy-MM-dd H:mm:ss");
            DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + community_message_center_queue + " SET lastAttemptTime='" + addTime + "' WHERE (`CallUUID` = '" + CallUUID + "');", myConnection);
        }

        /// <summary>
        /// Records an attempt before the send. It reads the message's remaining queue rows grouped
        /// by type and derives MessageStatus from the count left and the lowest attempt number. In
        /// the same call it writes that status and sets this queue row's Attempts and a
        /// lastAttemptTime 30 minutes ahead. Attempts is the already incremented value passed by
        /// the worker.
        /// </summary>
        private static void UpdateMessageLastAttemptTime(UInt32 messageToUpdate, Int32 Attempts, Int32 message_id, Int32 message_type, MySqlConnection myConnection)
        {
            string community_message_center_queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            string community_message_center_email_messages = "community_message_center_email_messages";
            // Grouping by MessageType gives one row per type among this message's queue rows; only
            // the first row returned is read.
            DataTable dtMinAttempt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT MIN(Attempts) AS Attempts, COUNT(AutoSequenceID) As MessagesLeft, MessageType FROM " + community_message_center_queue + " WHERE Message_ID = " + message_id.ToString() + " GROUP BY MessageType;", myConnection);

            int message_status = Message_Center.MessageStatus_Scheduled_ID;

            if (dtMinAttempt.Rows.Count > 0)
            {
                // Emails and texts are removed after one send, so for them only other remaining
                // rows keep the message in progress; calls also stay in progress while this row's
                // new attempt number is under 3.
                bool isText = (message_type == Message_Center.MessageTypeEmail || message_type == Message_Center.MessageTypeText);
                string MessagesLeft_string = dtMinAttempt.Rows[0]["MessagesLeft"].ToString();
                // An empty count is read as 0.
                if (string.IsNullOrEmpty(MessagesLeft_string)) { MessagesLeft_string = "0"; }
                Int32 MessagesLeft = Convert.ToInt32(MessagesLeft_string);
                Int32 QueueMinAttempt = Convert.ToInt16(dtMinAttempt.Rows[0]["Attempts"]);
                Boolean textCondition = Attempts < 3;
                if (isText)
                {
                    textCondition = false;
                }
                // Examples: 5 email rows left with lowest attempts 0 give 1st Attempt, and the
                // last email row left gives Completed before its send. A call row now at attempt 2
                // and alone in the queue still counts as in progress, and its stored lowest
                // attempt of 1 gives 2nd Attempt. The lowest attempt is read before this row's own
                // update.
                if ((MessagesLeft > 1) || textCondition)
                {
                    switch (QueueMinAttempt)
                    {
                        case 0:
                            message_status = Message_Center.MessageStatus_1st_Attempt_ID;
                            break;
                        case 1:
                            message_status = Message_Center.MessageStatus_2nd_Attempt_ID;
                            break;
                        case 2:
                            message_status = Message_Center.MessageStatus_3rd_Attempt_ID;
                            break;
                        case 3:
                            message_status = Message_Center.MessageStatus_3rd_Attempt_ID;
                            break;
                        // Attempt numbers above 3 leave the status at Scheduled.
                        default:
                            break;
                    }
                }
                else
                {
                    message_status = Message_Center.MessageStatus_Completed_ID;
                }
            }
            else
            {
                // No queue rows for the message at all also means Completed.
                message_status = Message_Center.MessageStatus_Completed_ID;
            }

            string tableName;
            if (message_type == Message_Center.MessageTypeEmail)
            {
                tableName = community_message_center_email_messages;
            }
            else
            {
                tableName = community_message_center_messages;
            }

            String query = "UPDATE " + tableName + " SET MessageStatus = " + message_status.ToString() + ", MessageStatusUpdateDate = NOW() WHERE AutoSequenceID = " + message_id.ToString() + ";";

            DateTime dt = DateTime.Now;
            dt = dt.AddMinutes(30);
            string addTime = dt.ToString("yyyy-MM-dd H:mm:ss");
            // Both statements run in one RunNonQueryTransaction call.
            query = query + "UPDATE " + community_message_center_queue + " SET lastAttemptTime='" + addTime + "', Attempts = " + Attempts.ToString() + " WHERE AutoSequenceID = " + messageToUpdate.ToString() + ";";
            DataAccess_thread_safe.RunNonQueryTransaction(query, myConnection);
        }

        /// <summary>
        /// Re-reads the queue by id, so a row deleted since the batch was loaded is skipped.
        /// </summary>
        private static bool CheckIfQueuedMessageExists(DataRow QueuedMessageRow, MySqlConnection myConnection)
        {
            string community_message_center_queue = "community_message_center_queue";
            UInt32 messageToCheck = Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]);

            DataTable dtMinAttempt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID FROM " + community_message_center_queue + " WHERE AutoSequenceID = " + messageToCheck.ToString() + ";", myConnection);

            if (dtMinAttempt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the queue rows for one Twilio call Sid.
        /// </summary>
        public static DataTable Get_Queued_Message_UUID(string CallUUID, MySqlConnection myConnection)
        {
            string community_message_center_queue = "community_message_center_queue";

            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + community_message_center_queue + " WHERE `CallUUID` = '" + CallUUID + "';", myConnection);
        }

        /// <summary>
        /// Type 1 rows joined to their message for the text and the token. The LEFT JOIN keeps
        /// queue rows whose message row is gone, with a NULL message_ID that the sender checks.
        /// Ordering by Attempts, then id, tries rows with fewer attempts first.
        /// </summary>
        public static DataTable Get_Queued_SMS_Messages(MySqlConnection myConnection)
        {
            string community_message_center_queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT q.AutoSequenceID, q.MessageType, q.UserType, q.UserAutoSequenceID, q.FullName, q.PhoneNum, q.ZENRETIXUser, q.CallUUID, q.Attempts, q.SendDateTime, q.LastAttemptTime, q.BaseUrl, q.SendLocation, m.AutoSequenceID as message_ID, m.MessageGroupID, m.MessageToken, m.message, m.recordingUrl FROM " + community_message_center_queue + " q LEFT JOIN " + community_message_center_messages + " m ON q.message_ID = m.AutoSequenceID  WHERE q.MessageType = '" +
                Message_Center.MessageTypeText + "' ORDER BY Attempts, AutoSequenceID ASC;", myConnection);
        }

        /// <summary>
        /// Type 5 rows joined to the email message with the attachment data included, so each
        /// queued row in a pass loads its message's attachments.
        /// </summary>
        public static DataTable Get_Queued_Email_Messages(MySqlConnection myConnection)
        {
            string community_message_center_queue = "community_message_center_queue";
            string community_message_center_email_messages = "community_message_center_email_messages";
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT q.AutoSequenceID, q.MessageType, q.UserType, q.UserAutoSequenceID, q.FullName, q.Email_Address, q.ZENRETIXUser, q.Attempts, q.SendDateTime, q.LastAttemptTime, q.BaseUrl, q.SendLocation, m.AutoSequenceID as message_ID, m.MessageGroupID, m.MessageToken, m.Sent_from_email_address, m.Reply_to_email, m.Cc_email_address, m.Bcc_email, m.IsHTML, m.Subject, m.Message_body, m.Email_Attachment1_Name, m.Email_Attachment1, m.Email_Attachment2_Name, m.Email_Attachment2, m.Email_Attachment3_Name, m.Email_Attachment3, m.Email_Attachment4_Name, m.Email_Attachment4 FROM " + community_message_center_queue + " q LEFT JOIN " + community_message_center_email_messages + " m ON q.message_ID = m.AutoSequenceID  WHERE q.MessageType = '" +
                Message_Center.MessageTypeEmail + "' ORDER BY Attempts, AutoSequenceID ASC;", myConnection);
        }

        /// <summary>
        /// Call rows of types 2, 3 and 4 joined to their message for the text, the recording URL
        /// and LanguageCode.
        /// </summary>
        public static DataTable Get_Queued_Phone_Messages(MySqlConnection myConnection)
        {
            string community_message_center_queue = "community_message_center_queue";
            string community_message_center_messages = "community_message_center_messages";
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT q.AutoSequenceID, q.MessageType, q.UserType, q.UserAutoSequenceID, q.FullName, q.PhoneNum, q.ZENRETIXUser, q.CallUUID, q.Attempts, q.SendDateTime, q.LastAttemptTime, q.BaseUrl, q.SendLocation, m.AutoSequenceID as message_ID, m.MessageGroupID, m.MessageToken, m.message, m.recordingUrl, m.LanguageCode FROM " + community_message_center_queue + " q LEFT JOIN " + community_message_center_messages + " m ON q.message_ID = m.AutoSequenceID  WHERE q.MessageType = '" +
                Message_Center.MessageTypeTextPhoneCall + "' OR q.MessageType = '" + Message_Center.MessageTypeSavedRecordedPhoneCall + "' OR q.MessageType = '" + Message_Center.MessageTypeUnsavedRecordedPhoneCall + "' ORDER BY Attempts, AutoSequenceID ASC;", myConnection);
        }

        /// <summary>
        /// Sends one queued email. From comes from building 0's settings, falling back to the
        /// reply-to address, with a display name for building 0. Cc and Bcc are added only on the
        /// sender's copy, so they receive one copy per send rather than one per recipient. After a
        /// send attempt the row is logged as Sent or Failed and deleted, so emails are not retried;
        /// only ApiException is caught here.
        /// </summary>
        private static void SendMyEmailMessage(DataRow QueuedMessageRow, MySqlConnection myConnection, string current_school_yearXXYY)
        {
            try
            {

                string ZENRETIXUserName = QueuedMessageRow["ZENRETIXUser"].ToString();
                string AutoSequenceID = QueuedMessageRow["AutoSequenceID"].ToString();
                string FullName = QueuedMessageRow["FullName"].ToString();
                string UserType = QueuedMessageRow["UserType"].ToString();
                string UserAutoSequenceID = QueuedMessageRow["UserAutoSequenceID"].ToString();
                string SendLocation = QueuedMessageRow["SendLocation"].ToString();

                string Cc_email_address = QueuedMessageRow["Cc_email_address"].ToString();
                string Bcc_email = QueuedMessageRow["Bcc_email"].ToString();
                string Reply_to_email = QueuedMessageRow["Reply_to_email"].ToString();
                string Subject = QueuedMessageRow["Subject"].ToString();
                string Message_body = QueuedMessageRow["Message_body"].ToString();
                string Email_Address = QueuedMessageRow["Email_Address"].ToString();
                string Email_Attachment1_Name = QueuedMessageRow["Email_Attachment1_Name"].ToString();
                // A NULL blob becomes an empty array, and that attachment is skipped.
                byte[] Email_Attachment1 = new byte[0];
                if (QueuedMessageRow["Email_Attachment1"] != DBNull.Value)
                {
                    Email_Attachment1 = (byte[])QueuedMessageRow["Email_Attachment1"];
                }
                string Email_Attachment2_Name = QueuedMessageRow["Email_Attachment2_Name"].ToString();
                byte[] Email_Attachment2 = new byte[0];
                if (QueuedMessageRow["Email_Attachment2"] != DBNull.Value)
                {
                    Email_Attachment2 = (byte[])QueuedMessageRow["Email_Attachment2"];
                }
                string Email_Attachment3_Name = QueuedMessageRow["Email_Attachment3_Name"].ToString();
                byte[] Email_Attachment3 = new byte[0];
                if (QueuedMessageRow["Email_Attachment3"] != DBNull.Value)
                {
                    Email_Attachment3 = (byte[])QueuedMessageRow["Email_Attachment3"];
                }
                string Email_Attachment4_Name = QueuedMessageRow["Email_Attachment4_Name"].ToString();
                byte[] Email_Attachment4 = new byte[0];
                if (QueuedMessageRow["Email_Attachment4"] != DBNull.Value)
                {
                    Email_Attachment4 = (byte[])QueuedMessageRow["Email_Attachment4"];
                }

                bool email_IsHTML = true;
                // An empty IsHTML is treated as HTML.
                if (QueuedMessageRow["IsHTML"].ToString() != "")
                {
                    email_IsHTML = Convert.ToBoolean(QueuedMessageRow["IsHTML"]);
                }

                // "2425" gives 2024 and current_school_year "2024-2025".
                int year_num_from = Convert.ToInt16("20" + current_school_yearXXYY.Substring(0, 2));
                string current_school_yearXXYY_ = year_num_from.ToString();


                string yearXXYY_ = "-";
                int year_num_to = year_num_from + 1;
                string current_school_year = current_school_yearXXYY_ + yearXXYY_ + year_num_to.ToString();

                int building_num_i = 0;

                string appTableNameW_RegReport = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_school_yearXXYY, building_num_i);
                CalneRex.MessageCenter.SentMessageClass sentMessageClass = new CalneRex.MessageCenter.SentMessageClass();

                string appTableNameD_RegReport = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_school_yearXXYY, Convert.ToInt32(building_num_i));

                DataTable WalkthroughInfoDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlertCheckDateGrade , AlertCheckDateAttendance , AlertCheckDateMissingScores , IsTeacherEmailAddress , AlertReplyToEmailAddress , SendFromEmailAddress , SchoolPeriods FROM " + appTableNameD_RegReport + ";", myConnection);
                // Rows[0] expects the settings table to hold a row.
                string sent_from_email_address = WalkthroughInfoDT.Rows[0]["SendFromEmailAddress"].ToString();
                if (!Common_thread_safe.IsValidEmailAddress(sent_from_email_address))
                {
                    sent_from_email_address = Reply_to_email;
                }

                MailMessage msg = new MailMessage();
                msg.From = new MailAddress(sent_from_email_address, Common_thread_safe.GetSenderDisplayName(Convert.ToInt16(building_num_i), myConnection));

                msg.ReplyToList.Add(Reply_to_email);
                msg.Subject = Subject;
                msg.Body = Message_body;
                msg.IsBodyHtml = email_IsHTML;
                msg.Priority = MailPriority.Normal;

                // Senders_Copy is the name SendEmails gives the copy it queues for the reply-to
                // address.
                if (FullName.Equals("Senders_Copy"))
                {
                    if (Cc_email_address != "")
                    {
                        // Comma-separated entries are checked after trimming, and entries that do
                        // not validate are dropped.
                        string[] individualEmails = Cc_email_address.Split(',');
                        foreach (string individualEmail in individualEmails)
                        {
                            string theEmail = individualEmail.ToString();
                            if (Common_thread_safe.IsValidEmailAddress(theEmail.Trim()))
                            {
                                msg.CC.Add(theEmail);
                            }
                        }
                    }
                    if (Bcc_email != "")
                    {
                        string[] individualEmails = Bcc_email.Split(',');
                        foreach (string individualEmail in individualEmails)
                        {
                            string theEmail = individualEmail.ToString();
                            if (Common_thread_safe.IsValidEmailAddress(theEmail.Trim()))
                            {
                                msg.Bcc.Add(theEmail);
                            }
                        }
                    }
                }

                //Get the size of the attachments
                float emailAttachmentSize = 0;
                if (Email_Attachment1 != null && Email_Attachment1.Length != 0)
                {
                    emailAttachmentSize = emailAttachmentSize + Email_Attachment1.Length;
                    // The file name defaults to AttachmentN.jpg when the stored name is empty.
                    string fileName = "Attachment1.jpg";
                    if (Email_Attachment1_Name != null)
                        if (Email_Attachment1_Name.Length > 0)
                            fileName = Email_Attachment1_Name;

                    // The MemoryStream wraps the blob so MailMessage can read it as the attachment
                    // content.
                    Attachment Attachment1 = new Attachment(new MemoryStream(Email_Attachment1), fileName);
                    msg.Attachments.Add(Attachment1);
                }
                if (Email_Attachment2 != null && Email_Attachment2.Length != 0)
                {
                    emailAttachmentSize = emailAttachmentSize + Email_Attachment2.Length;
                    string fileName = "Attachment2.jpg";
                    if (Email_Attachment2_Name != null)
                        if (Email_Attachment2_Name.Length > 0)
                            fileName = Email_Attachment2_Name;

                    Attachment Attachment2 = new Attachment(new MemoryStream(Email_Attachment2), fileName);
                    msg.Attachments.Add(Attachment2);
                }
                if (Email_Attachment3 != null && Email_Attachment3.Length != 0)
                {
                    emailAttachmentSize = emailAttachmentSize + Email_Attachment3.Length;
                    string fileName = "Attachment3.jpg";
                    if (Email_Attachment3_Name != null)
                        if (Email_Attachment3_Name.Length > 0)
                            fileName = Email_Attachment3_Name;

                    Attachment Attachment3 = new Attachment(new MemoryStream(Email_Attachment3), fileName);
                    msg.Attachments.Add(Attachment3);
                }
                if (Email_Attachment4 != null && Email_Attachment4.Length != 0)
                {
                    emailAttachmentSize = emailAttachmentSize + Email_Attachment4.Length;
                    string fileName = "Attachment4.jpg";
                    if (Email_Attachment4_Name != null)
                        if (Email_Attachment4_Name.Length > 0)
                            fileName = Email_Attachment4_Name;

                    Attachment Attachment4 = new Attachment(new MemoryStream(Email_Attachment4), fileName);
                    msg.Attachments.Add(Attachment4);
                }

                string email_result = "";
                // The email is sent only when the joined message row exists; otherwise the queue
                // row stays until IsTimeToSendEmail removes it at the attempt limit.
                if (QueuedMessageRow["message_ID"] != null && !string.IsNullOrEmpty(QueuedMessageRow["message_ID"].ToString()))
                {
                    msg.To.Clear();

                    // Email_Address can hold several addresses joined by ';'. Empty pieces are
                    // dropped and invalid ones skipped.
                    foreach (string add_email_address in Email_Address.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (Common_thread_safe.IsValidEmailAddress(add_email_address))
                        {
                            msg.To.Add(add_email_address);
                        }
                    }

                    int message_ID = Convert.ToInt32(QueuedMessageRow["message_ID"]);
                    int MessageGroupID = Convert.ToInt32(QueuedMessageRow["MessageGroupID"]);
                    // The mail helper receives building 0's settings table name and the school
                    // year; the detail text it returns in email_result is not used further.
                    if (Common_thread_safe.SendEmailByBuildingYear(msg, appTableNameW_RegReport, current_school_yearXXYY, building_num_i, myConnection, out email_result))
                    {
                        InsertIntoEmailLog(AutoSequenceID, FullName, UserType, UserAutoSequenceID, Email_Address, ZENRETIXUserName, "Sent", SendLocation, message_ID, MessageGroupID, myConnection);
                    }
                    else
                    {
                        InsertIntoEmailLog(AutoSequenceID, FullName, UserType, UserAutoSequenceID, Email_Address, ZENRETIXUserName, "Failed", SendLocation, message_ID, MessageGroupID, myConnection);
                    }
                    // The queue row is deleted after success or failure alike.
                    RemoveMessageFromQueue(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), myConnection);
                }

            }
            catch (ApiException ex)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
            }

        }

        /// <summary>
        /// Writes one email log row. Unlike the SMS and call logs, an empty user id is stored as 0
        /// rather than NULL, which matches the UserAutoSequenceID != 0 filters in
        /// getMessageNumbers; the sender's copy carries "0" and is left out the same way. The
        /// status is reduced to Delivered or Failed as in the other logs.
        /// </summary>
        public static void InsertIntoEmailLog(string AutoSequenceID, string FullName, string UserType, string UserAutoSequenceID, string EmailAddress, string ZENRETIXUserName, string Status, string SendLocation, int message_ID, int MessageGroupID, MySqlConnection myConnection)
        {
            string community_message_center_email_log = "community_message_center_email_log";
            try
            {
                if (UserAutoSequenceID == "")
                {
                    UserAutoSequenceID = "0";
                }
                else
                {
                    UserAutoSequenceID = "'" + UserAutoSequenceID + "'";
                }
                if (FullName == "")
                {
                    FullName = "NULL";
                }
                else
                {
                    FullName = Common_thread_safe.StringCleaner(FullName.Substring(0, Math.Min(FullName.Length, 100)));
                    FullName = "'" + FullName + "'";
                }
                if (UserType == "")
                {
                    UserType = "NULL";
                }
                else
                {
                    UserType = "'" + UserType + "'";
                }

                Status = Common_thread_safe.StringCleaner(Status.Substring(0, Math.Min(Status.Length, 250)));

                if (Status.ToUpper() == "SENT")
                {
                    Status = "Delivered";
                }
                else
                {
                    Status = "Failed";
                }


                EmailAddress = Common_thread_safe.StringCleaner(EmailAddress);

                DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + community_message_center_email_log + " (FullName,UserType,UserAutoSequenceID,EmailAddress,ZENRETIXUser,Status,SendLocation,message_ID,MessageGroupID,UpDateDate) VALUES ( " +
                      FullName + "," +
                      UserType + "," +
                      UserAutoSequenceID + ",'" +
                      EmailAddress + "','" +
                      ZENRETIXUserName + "','" +
                      Status + "','" +
                      SendLocation + "', " +
                      message_ID.ToString() + ", " +
                      MessageGroupID.ToString() + "," +
                      "NOW()" +
                      ");", myConnection
                    );
            }
            catch (Exception Exp)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(Exp);
            }
        }

        /// <summary>
        /// Places one call for a verification flow and reports the outcome as text: "SENT", the
        /// Twilio error message, or "Phone number not valid". The caller ID is always the account's
        /// PhoneNumber, Twilio is pointed at the caller's Action_url, and nothing is written to the
        /// call log or the queue.
        /// </summary>
        public static string SendPhoneVerificationToken(PhoneSMSSettings PhoneSettings, string toPhoneNumber, string urlApp, string Action_url, MySqlConnection myConnection)
        {
            string returnValue = "";
            toPhoneNumber = PhoneSMS.FormatPhoneNumber(toPhoneNumber);
            TwilioException twilioException = null;

            if (toPhoneNumber.Length == 10)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    TwilioRestClient twilio = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);
                    string callerId = PhoneSettings.PhoneNumber;
                    Twilio.Types.PhoneNumber toPhone = new Twilio.Types.PhoneNumber("+1" + toPhoneNumber);
                    Twilio.Types.PhoneNumber fromPhone = new Twilio.Types.PhoneNumber("+" + callerId);
                    Uri url = new Uri(Action_url);
                    Twilio.Http.HttpMethod test_method = new Twilio.Http.HttpMethod("GET");
                    Uri statusCallbackUrl = new Uri(urlApp + "/ZENRETIX/PhoneWebService.asmx/CommunityMessageStatusCallback");
                    string machineDetection = "False";
                    var call = Twilio.Rest.Api.V2010.Account.CallResource.Create(
                      to: toPhone,
                      from: fromPhone,
                      url: url,
                      method: test_method,
                      statusCallback: statusCallbackUrl,
                      machineDetection: machineDetection,
                      client: twilio
                    );
                }
                catch (ApiException ex)
                {
                    twilioException = new TwilioException();
                    twilioException.Status = ex.Status;
                    twilioException.Code = ex.Code;
                    twilioException.Message = ex.Message;
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                    returnValue = ex.Message.ToString();
                }

                if (twilioException == null)
                {
                    returnValue = "SENT";
                }
                else
                {
                    returnValue = twilioException.Message;
                }
            }
            else
            {
                returnValue = "Phone number not valid";
            }

            return returnValue;
        }

        /// <summary>
        /// Sends one verification SMS and returns "Sent", the Twilio error message, or "Phone
        /// number not valid"; the success text is capitalised differently from the "SENT" that the
        /// call version returns.
        /// </summary>
        public static string SendSMSVerificationToken(PhoneSMSSettings PhoneSettings, string toPhoneNumber, string messageText, MySqlConnection myConnection)
        {
            string returnValue = "";
            toPhoneNumber = PhoneSMS.FormatPhoneNumber(toPhoneNumber);
            TwilioException twilioException = null;

            if (toPhoneNumber.Length == 10)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    TwilioRestClient twilio = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);
                    Twilio.Types.PhoneNumber toPhone = new Twilio.Types.PhoneNumber("+1" + toPhoneNumber);
                    Twilio.Types.PhoneNumber fromPhone = new Twilio.Types.PhoneNumber("+" + PhoneSettings.PhoneNumber);
                    string messageBody = messageText;

                    Twilio.Rest.Api.V2010.Account.MessageResource.Create(
                        body: messageBody,
                        from: fromPhone,
                        to: toPhone,
                        client: twilio
                    );
                }
                catch (ApiException ex)
                {
                    twilioException = new TwilioException();
                    twilioException.Status = ex.Status;
                    twilioException.Code = ex.Code;
                    twilioException.Message = ex.Message;
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                }

                if (twilioException == null)
                {
                    returnValue = "Sent";
                }
                else
                {
                    returnValue = twilioException.Message;
                }
            }
            else
            {
                returnValue = "Phone number not valid";
            }


            return returnValue;
        }

        /// <summary>
        /// Builds one row of counts for a message. The id is placed in the SQL as given, so it must
        /// be numeric text. Status and TotalMessagesQueued come from the message row, and
        /// TotalMessagesStillInQueue counts queue rows for users other than 0. All outputs are "-1"
        /// when no row comes back.
        /// </summary>
        public static void getMessageNumbers(string hdn_AutoSequenceID_value, string hdn_msg_type_value, MySqlConnection myConnection, out string sent, out string total, out string success, out string failed, out string status, out string totalMessagesQueued, out string totalMessagesStillInQueue)
        {
            string community_message_center_email_log = "community_message_center_email_log";
            string community_message_center_phone_call_log = "community_message_center_phone_call_log";
            string community_message_center_phone_sms_log = "community_message_center_phone_sms_log";
            string community_message_center_queue = "community_message_center_queue";
            string community_message_center_email_messages = "community_message_center_email_messages";
            string community_message_center_messages = "community_message_center_messages";
            string Query;
            if (hdn_msg_type_value == Message_Center.MessageTypeEmail.ToString())
            {
                // Email branch: SENT counts email log rows, TOTAL counts log rows together with
                // queue rows, Success counts Delivered or Sent rows and Failed counts the rest,
                // all leaving out user 0. Each subquery yields one row, and the comma joins
                // combine them into a single result row.
                Query = "SELECT S.SENT, T.TOTAL, Sucess.Success, Failed.Failed, Status.status, TotalMessagesQueued.TotalMessagesQueued, TotalMessagesStillInQueue.TotalMessagesStillInQueue FROM " +
                "(SELECT COUNT(AutoSequenceID) AS SENT FROM (SELECT AutoSequenceID FROM " + community_message_center_email_log + " WHERE message_ID = " + hdn_AutoSequenceID_value + " AND UserAutoSequenceID != 0) sent ) S , " +
                "(SELECT COUNT(AutoSequenceID) AS TOTAL FROM (SELECT AutoSequenceID FROM " + community_message_center_email_log + " WHERE message_ID  = " + hdn_AutoSequenceID_value + "  AND UserAutoSequenceID != 0 UNION SELECT AutoSequenceID FROM " + community_message_center_queue + " WHERE  message_ID =" + hdn_AutoSequenceID_value + " AND UserAutoSequenceID != 0) total ) T ," +
                "(SELECT COUNT(UserAutoSequenceID) AS Success FROM " + community_message_center_email_log + " el WHERE el.UserAutoSequenceID != 0 AND el.message_ID = " + hdn_AutoSequenceID_value + " AND Status IN ('Delivered','Sent')) Sucess," +
                "(SELECT COUNT(UserAutoSequenceID) AS Failed FROM " + community_message_center_email_log + " el WHERE el.UserAutoSequenceID != 0 AND el.message_ID = " + hdn_AutoSequenceID_value + " AND Status NOT IN ('Delivered','Sent')) Failed, " +
                "(SELECT MessageStatus AS status FROM " + community_message_center_email_messages + " WHERE AutoSequenceID = " + hdn_AutoSequenceID_value + ") Status, " +
                "(SELECT TotalMessagesQueued FROM "+community_message_center_email_messages+" WHERE AutoSequenceID = " + hdn_AutoSequenceID_value + ") TotalMessagesQueued, " +
                "(SELECT COUNT(AutoSequenceID) AS TotalMessagesStillInQueue FROM " + community_message_center_queue + " WHERE message_ID = " + hdn_AutoSequenceID_value + " AND UserAutoSequenceID != 0) TotalMessagesStillInQueue;";
            }
            else
            {
                // Other types combine the SMS and call logs; a call counts as a success only when
                // CallStatus is completed. Failed calls are counted only for a message with no
                // non-email rows left in the queue and no completed call.
                Query = "SELECT S.SENT, T.TOTAL, Successful.Success, Failed.Failed, Status.status, TotalMessagesQueued.TotalMessagesQueued, TotalMessagesStillInQueue.TotalMessagesStillInQueue FROM " +
                    "(SELECT COUNT(AutoSequenceID) AS SENT FROM (SELECT smslog.AutoSequenceID FROM " + community_message_center_phone_sms_log + " smslog WHERE smslog.message_ID  = " + hdn_AutoSequenceID_value +
                    " UNION SELECT AutoSequenceID FROM " + community_message_center_phone_call_log + " plog WHERE plog.message_ID = " + hdn_AutoSequenceID_value + " AND UserAutoSequenceID != 0 GROUP BY UserAutoSequenceID) sent ) S , " +
                    "(SELECT COUNT(AutoSequenceID) AS TOTAL FROM (SELECT smslog.AutoSequenceID FROM " + community_message_center_phone_sms_log + " smslog WHERE smslog.message_ID  = " + hdn_AutoSequenceID_value +
                    " UNION SELECT AutoSequenceID FROM " + community_message_center_phone_call_log + " plog WHERE plog.message_ID = " + hdn_AutoSequenceID_value + " AND UserAutoSequenceID != 0 UNION SELECT AutoSequenceID FROM " + community_message_center_queue + " WHERE message_ID = " + hdn_AutoSequenceID_value + " AND MessageType != " + Message_Center.MessageTypeEmail + " AND UserAutoSequenceID != 0) total) T , " +
                    "(SELECT COUNT(Success.UserAutoSequenceID) AS Success FROM (SELECT UserAutoSequenceID,ToNumber FROM  " + community_message_center_phone_call_log + " pcl WHERE pcl.UserAutoSequenceID != 0 AND pcl.message_ID = " + hdn_AutoSequenceID_value + " AND pcl.CallStatus = 'completed' UNION SELECT UserAutoSequenceID,ToNumber FROM " + community_message_center_phone_sms_log + " psl WHERE psl.UserAutoSequenceID != 0 AND psl.message_ID = " + hdn_AutoSequenceID_value + " AND psl.SMSStatus IN ('Delivered','Sent')) Success) Successful , " +
                    "(SELECT COUNT(Fail.UserAutoSequenceID) AS Failed FROM (SELECT UserAutoSequenceID,ToNumber FROM  " + community_message_center_phone_call_log + " pcl WHERE pcl.UserAutoSequenceID != 0 AND pcl.message_ID = " + hdn_AutoSequenceID_value + " AND pcl.CallStatus != 'completed' AND pcl.Message_ID NOT IN " +
                    "(SELECT Message_ID FROM " + community_message_center_queue + " WHERE message_ID = " + hdn_AutoSequenceID_value + " AND MessageType <> " + Message_Center.MessageTypeEmail + " UNION SELECT pcl.Message_ID FROM " + community_message_center_phone_call_log + " pcl WHERE pcl.UserAutoSequenceID <> 0 AND pcl.Message_ID = " + hdn_AutoSequenceID_value + " AND pcl.CallStatus = 'completed')" +
                    " UNION SELECT UserAutoSequenceID,ToNumber FROM " + community_message_center_phone_sms_log + " psl WHERE psl.UserAutoSequenceID != 0 AND psl.message_ID = " + hdn_AutoSequenceID_value + " AND psl.SMSStatus NOT IN ('Delivered','Sent')) Fail) Failed , " +
                    "(SELECT MessageStatus AS status FROM " + community_message_center_messages + " WHERE AutoSequenceID = " + hdn_AutoSequenceID_value + ") Status , " +
                    "(SELECT TotalMessagesQueued FROM " + community_message_center_messages + " WHERE AutoSequenceID = " + hdn_AutoSequenceID_value + ") TotalMessagesQueued , " +
                    "(SELECT COUNT(AutoSequenceID) AS TotalMessagesStillInQueue FROM " + community_message_center_queue + " WHERE message_ID = " + hdn_AutoSequenceID_value + " AND UserAutoSequenceID != 0) TotalMessagesStillInQueue;";
            }

            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(Query, myConnection);

            if (dt.Rows.Count > 0)
            {
                sent = dt.Rows[0]["SENT"].ToString();
                total = dt.Rows[0]["TOTAL"].ToString();
                success = dt.Rows[0]["Success"].ToString();
                failed = dt.Rows[0]["Failed"].ToString();
                status = dt.Rows[0]["status"].ToString();
                totalMessagesQueued = dt.Rows[0]["TotalMessagesQueued"].ToString();
                totalMessagesStillInQueue = dt.Rows[0]["TotalMessagesStillInQueue"].ToString();
            }
            else
            {
                sent = "-1";
                total = "-1";
                success = "-1";
                failed = "-1";
                status = "-1";
                totalMessagesQueued = "-1";
                totalMessagesStillInQueue = "-1";
            }
        }

        /// <summary>
        /// Builds the request SendMessages needs to mail a result summary. It is an email send in
        /// mode R to user_id, so only that user's verified addresses are selected, sent as
        /// "Community Messenger" with user id "-1" and building "000". The HTML body lists the
        /// success and failure counts and links to the message log page. sender_email becomes the
        /// reply-to address, which SendEmails also uses as From when the building's sender address
        /// is invalid.
        /// </summary>
        public static CalneRex.MessageCenter.SendMessageClass LoadMessagingResultData(bool sendIt, string auto_sequence_id, string message_type, string message_title, string sender_email, string user_id, string user_name, string sent, string total, string successful, string failed, MySqlConnection myConnection)
        {
            CalneRex.MessageCenter.SendMessageClass sendMessageClass = new CalneRex.MessageCenter.SendMessageClass();

            sendMessageClass.sendit = sendIt.ToString();
            // The title becomes "<title> - Results", and the subject below becomes "<title>
            // Message Results".
            sendMessageClass.message_title = message_title + " - Results";

            sendMessageClass.selectedMesgType = "E";
            sendMessageClass.ZENRETIXUserName = "Community Messenger";
            sendMessageClass.ZENRETIXUserID = "-1";
            sendMessageClass.buildingNum = "000";
            string current_school_year = "";
            short init_sequence_schoolYear = 0;
            Common_thread_safe.GetCurrentYearVars(out current_school_year, out init_sequence_schoolYear, myConnection);
            // Rebuilds the two-digit year pair from the starting year: 2024 gives "2425", which
            // SendMessages turns back into 2024, and 2099 gives "9900".
            sendMessageClass.current_school_year = String.Format("{0:00}{1:00}", (short)(init_sequence_schoolYear % 100), (short)((init_sequence_schoolYear + 1) % 100));
            sendMessageClass.selected = "R";
            sendMessageClass.select_student_id_list = user_id;

            DateTime dt = DateTime.Now;
            // Scheduled for the current moment, so the queued rows are due on the next email pass.
            sendMessageClass.scheduledTime = dt.ToString("yyyy-MM-dd H:mm:ss");

            PhoneSMSSettings PhoneSettings = PhoneSMS.LoadSettings(myConnection);

            // The link is built from AppUrl, so an empty AppUrl leaves a path without a host.
            string acm_results_link = PhoneSettings.AppUrl + "/CM/Admin_Message_Log.aspx?MessageType=" + message_type + "&MessageID=" + auto_sequence_id;

            sendMessageClass.reply_to_address = sender_email;
            sendMessageClass.subject = message_title + " Message Results";

            sendMessageClass.email_message = "<div style='font-family: Arial, Helvetica, sans-serif;'><p>Woohoo! Your latest message has been successfully sent! Let's dive into the results of your most recent Community Messenger communication, '" + message_title + "'.</p> <p>Here's a quick summary:</p>" +
                "<p><ul><li><b>Successfully Sent:</b> " + successful + "</li> " +
                "<li><b>Failed:</b> " + failed + "</li></ul></p> " +
                "<p>This means that " + successful + " of your messages were delivered without any issues, ensuring that your message reached its intended audience. </p> " +
                "<p>If you're curious to dig deeper into the performance of your message, including details like delivery times and message content, simply click on the link below:</p>" +
                "<a href = '" + acm_results_link + "' target = '_blank' style=\"color:#16448F; font-weight:700;\" > Click here to see additional details about your message.</a></div>";

            // Marked as HTML so SendEmails and the email worker send the body as markup.
            sendMessageClass.email_IsHTML = true.ToString();
            sendMessageClass.cc_email_address = "";
            sendMessageClass.bcc_email_address = "";

            return sendMessageClass;
        }
    }
}
