/*
 * Queues, sends and logs text messages, phone calls and emails for a message center kept in MySQL,
 * using Twilio for calls, texts and number lookups and System.Net.Mail for email. A sender first
 * creates a message row (GenerateMessageID or GenerateEmailMessageID, each with a unique
 * six-character token), then adds one queue row per recipient through the Send...ToQueue methods,
 * which all write to message_center_queue_v2. A periodic worker calls SendThePhoneMessages,
 * SendTheSMSMessages and SendTheEmailMessages; each reads the queue, checks every row with
 * IsTimeToSend or IsTimeToSendEmail, claims it by raising Attempts and pushing lastAttemptTime
 * forward, and then dispatches it to a sender. Each sender writes a log row, then removes the
 * queue row or leaves it queued for a retry. Account settings come from a single-row settings
 * table through LoadSettings, and SMS opt-out state lives in the phone tables plus an opt-out log
 * that the Start/Stop methods keep in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Collections.Concurrent;
using System.Data;
using System.Threading;
using MySql.Data.MySqlClient;
using RestSharp;
using Twilio;
using Twilio.Clients;
using Twilio.Exceptions;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Rest.Api.V2010.Account.IncomingPhoneNumber;
using Twilio.Rest.Api.V2010.Account.Usage;
using Twilio.Rest.Api.V2010.Account.Usage.Record;
using Twilio.Rest.Lookups.V1;
using TelmeLio;
using SolviVex;
using PrireTia;
using GalmeNia;

/// <summary>
/// Every member is static, so the class holds no per-instance state; many public methods come in
/// pairs, where the overload without a MySqlConnection builds one from
/// DataAccess.ConnectionString() and delegates to the overload that takes it.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
//this class handles all interfaces with the phone, text messaging service; it uses the messagecenter SQL database
public class PhoneSMS
{
    /// <summary>
    /// Sent-message category codes for callers. They are numbered separately from the queue
    /// MessageType codes below, even though both sets start at 1, so the two sets must not be
    /// mixed.
    /// </summary>
    public const short Sent_Message_Type_Contacts = 1;
    public const short Sent_Message_Type_Student = 2;
    public const short Sent_Message_Type_CommunityMessageCenter = 3;

    // site specific volatile variables
    public static short MaxCallAttempts = 3;

    // site invariant values
    public static short MessageTypeText = 1;  // DO NOT EVER CHANGE THIS; THIS IS HARDCODED ELSEWHERE
    /// <summary>
    /// Queue MessageType codes. The SMS worker selects type 1 only, the phone worker selects types
    /// 2, 3 and 4, and the email worker selects type 5. The attempt-limit removal in IsTimeToSend
    /// and IsTimeToSendEmail exempts type 1 only.
    /// </summary>
    public static short MessageTypeTextPhoneCall = 2;
    public static short MessageTypeSavedRecordedPhoneCall = 3;
    public static short MessageTypeUnsavedRecordedPhoneCall = 4;
    public static short MessageTypeEmail = 5;
    public static short MAX_MESSAGES_PER_CONNECTION = 100;

    /// <summary>
    /// Length threshold SendMyTextMessage applies after appending the 23-character opt-out footer.
    /// For example, a 107-character message becomes 130 characters, reaches the threshold, and is
    /// sent as a short notice with a link instead of the full text.
    /// </summary>
    public static int longSMSLenCut = 130;

    /// <summary>
    /// Base address for TwiML bin calls. MakeCallFromTwiMLQueue and SpeakCallFromTwiMLQueue append
    /// the configured bin identifier and a query string to it.
    /// </summary>
    public static string TwilitoTwilmlURL = "https://handler.twilio.com/twiml/";

    /// <summary>
    /// Entry point with an empty body; all work goes through the static members below.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        // not used
    }

    /// <summary>
    /// Adds one recipient row to the shared queue and returns the affected-row count, which callers
    /// treat as success when it is above zero. The four name and reference fields arrive either as
    /// a quoted literal or as the text NULL, and QuotedLiteralValue converts them before binding.
    /// CallUUID, Attempts and lastAttemptTime are not set here.
    /// </summary>
    public static int InsertMessageIntoMessageQueue(int MessageType, string current_building, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string sms_Gateway, string phoneNumber, string ZENRETIXUserName, int Msg_id, int MessageGroupID, string SendTime, string urlApp, string SendLocation, MySqlConnection myConnection)
    {
        int status = 0;
        using (MySqlCommand insertCMD = new MySqlCommand(
            "INSERT INTO message_center_queue_v2 (`MessageType`, `BuildingNumber`, `FamRefNum`, `ContactName`, `StuRefNum`, `StudentName`, `SMS_Gateway`, `PhoneNum`, `ZENRETIXUser`, `message_ID`, `MessageGroupID`, `SendDateTime`, `BaseUrl`, `SendLocation`) " +
            "VALUES (@MessageType, @BuildingNumber, @FamRefNum, @ContactName, @StuRefNum, @StudentName, @SMS_Gateway, @PhoneNum, @ZENRETIXUser, @message_ID, @MessageGroupID, @SendDateTime, @BaseUrl, @SendLocation)"))
        {
            insertCMD.Parameters.AddWithValue("@MessageType", MessageType);
            insertCMD.Parameters.AddWithValue("@BuildingNumber", current_building);
            // Callers pass values such as 'Smith' (with the quotes) or NULL. The helper strips the
            // quotes or turns NULL into a database null, so the stored column holds the bare
            // value.
            insertCMD.Parameters.AddWithValue("@FamRefNum", QuotedLiteralValue(FamRefNum));
            insertCMD.Parameters.AddWithValue("@ContactName", QuotedLiteralValue(ContactName));
            insertCMD.Parameters.AddWithValue("@StuRefNum", QuotedLiteralValue(StuRefNum));
            insertCMD.Parameters.AddWithValue("@StudentName", QuotedLiteralValue(StudentName));
            // Null strings are bound as empty strings instead of database nulls, so these columns
            // always get a value.
            insertCMD.Parameters.AddWithValue("@SMS_Gateway", sms_Gateway ?? "");
            insertCMD.Parameters.AddWithValue("@PhoneNum", phoneNumber ?? "");
            insertCMD.Parameters.AddWithValue("@ZENRETIXUser", ZENRETIXUserName ?? "");
            insertCMD.Parameters.AddWithValue("@message_ID", Msg_id);
            insertCMD.Parameters.AddWithValue("@MessageGroupID", MessageGroupID);
            insertCMD.Parameters.AddWithValue("@SendDateTime", SendTime ?? "");
            insertCMD.Parameters.AddWithValue("@BaseUrl", urlApp ?? "");
            insertCMD.Parameters.AddWithValue("@SendLocation", SendLocation ?? "");
            // The helper opens the connection only if it is closed and closes it afterwards, so a
            // connection that is already open stays open.
            status = ExecuteParameterizedNonQuery(insertCMD, myConnection);
        }
        // Returns 1 when the row was inserted; callers compare this value with zero.
        return status;
    }

    // turns a value given as a quoted SQL literal or NULL into the plain value
    private static object QuotedLiteralValue(string value)
    {
        // Both a real null and the literal text NULL become a database null, so a stored value can
        // never be the word NULL itself.
        if (value == null || value == "NULL")
        {
            return DBNull.Value;
        }
        // The length check keeps a lone quote character from being cut to a negative length. For
        // example, "'" is returned as it is, "''" becomes an empty string, and "'Ann'" becomes
        // Ann.
        if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
        {
            return value.Substring(1, value.Length - 2);
        }
        // Values without surrounding quotes are bound unchanged.
        return value;
    }

    // runs a command with bound parameters on the given connection
    private static int ExecuteParameterizedNonQuery(MySqlCommand command, MySqlConnection myConnection)
    {
        // Records whether this call opens the connection, so that the finally block closes only a
        // connection it opened and leaves a caller's open connection alone.
        bool openedHere = myConnection.State != ConnectionState.Open;
        // The command is attached here; commands built without a connection in the insert methods
        // rely on this.
        command.Connection = myConnection;
        if (openedHere)
        {
            // Opens only when the connection was not already open.
            myConnection.Open();
        }
        // The finally block runs even when ExecuteNonQuery throws, so a connection opened here is
        // not left open on failure.
        try
        {
            // Returns the affected-row count that the insert methods pass back to their callers.
            return command.ExecuteNonQuery();
        }
        finally
        {
            if (openedHere)
            {
                myConnection.Close();
            }
        }
    }

    // runs a query with a single bound parameter
    private static DataTable RunSqlQueryWithParameter(string sqlStatement, string parameterName, object parameterValue, MySqlConnection myConnection)
    {
        // An empty table is returned when no rows match. MySqlDataAdapter.Fill opens a closed
        // connection and closes it again, so no explicit open is needed.
        DataTable results = new DataTable();
        using (MySqlCommand command = new MySqlCommand(sqlStatement, myConnection))
        {
            // Only the value is bound as a parameter; table names reach this helper already
            // concatenated into the statement text.
            command.Parameters.AddWithValue(parameterName, parameterValue);
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                adapter.Fill(results);
            }
        }
        return results;
    }

    /// <summary>
    /// Convenience overload that builds a new connection from the configured connection string.
    /// </summary>
    public static DataTable GetMessageByMessageToken(short MessageType, string MessageToken)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GetMessageByMessageToken(MessageType, MessageToken, myConnection);
    }
    /// <summary>
    /// Looks up a message in the main messages table by its public token.
    /// </summary>
    public static DataTable GetMessageByMessageToken(short MessageType, string MessageToken, MySqlConnection myConnection)
    {
        string MessageCenter_MessagesTable = TableDefinitions.MessageCenter_MessagesTable;
        // COLLATE utf8mb4_bin forces a binary comparison, so tokens that differ only in letter
        // case count as different tokens. This matches the binary check used when tokens are
        // generated.
        return RunSqlQueryWithParameter("SELECT AutoSequenceID, MessageToken, message, recordingUrl, SchoolName FROM " + MessageCenter_MessagesTable + " WHERE MessageToken COLLATE utf8mb4_bin=@MessageToken;", "@MessageToken", MessageToken, myConnection);
    }

    /// <summary>
    /// Convenience overload for the community message center table.
    /// </summary>
    public static DataTable GetCMMessageByMessageToken(short MessageType, string MessageToken)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GetCMMessageByMessageToken(MessageType, MessageToken, myConnection);
    }
    /// <summary>
    /// Same token lookup as above, against the community message table, which also returns a Title
    /// column.
    /// </summary>
    public static DataTable GetCMMessageByMessageToken(short MessageType, string MessageToken, MySqlConnection myConnection)
    {
        DataTable Resultset = new DataTable();
        string Community_Message_Center_MessagesTable = TableDefinitions.Community_Message_Center_MessagesTable;
        // Uses the same binary collation as the main-table lookup, so token case matters here too.
        return RunSqlQueryWithParameter("SELECT AutoSequenceID, MessageToken, Title, message, recordingUrl FROM " + Community_Message_Center_MessagesTable + " WHERE MessageToken COLLATE utf8mb4_bin=@MessageToken;", "@MessageToken", MessageToken, myConnection);
    }

    /// <summary>
    /// Convenience overload for lookup by row id.
    /// </summary>
    public static DataTable GetMessageByMessageID(short MessageType, string MessageID)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GetMessageByMessageID(MessageType, MessageID, myConnection);
    }
    /// <summary>
    /// Looks up a message by its AutoSequenceID.
    /// </summary>
    public static DataTable GetMessageByMessageID(short MessageType, string MessageID, MySqlConnection myConnection)
    {
        string MessageCenter_MessagesTable = TableDefinitions.MessageCenter_MessagesTable;
        // The id arrives as a string and is bound as a parameter, so MySQL converts it when
        // comparing with the numeric key.
        return RunSqlQueryWithParameter("SELECT AutoSequenceID, MessageToken, message, recordingUrl, SchoolName FROM " + MessageCenter_MessagesTable + " WHERE AutoSequenceID=@MessageID;", "@MessageID", MessageID, myConnection);
    }

    /// <summary>
    /// Convenience overload that creates the connection for a new email message that starts its own
    /// group.
    /// </summary>
    public static int GenerateEmailMessageID(string ZENRETIXUserName, string Sent_from_email_address, string Reply_to_email, string Cc_email_address, string Bcc_email, int IsHTML, string Subject, string Message_body, string Email_Attachment1_Name, string Email_Attachment1, string Email_Attachment2_Name, string Email_Attachment2, string Email_Attachment3_Name, string Email_Attachment3, string Email_Attachment4_Name, string Email_Attachment4, string SendLocation, string current_building_name)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GenerateEmailMessageID(ZENRETIXUserName, Sent_from_email_address, Reply_to_email, Cc_email_address, Bcc_email, IsHTML, Subject, Message_body, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name, Email_Attachment2, Email_Attachment3_Name, Email_Attachment3, Email_Attachment4_Name, Email_Attachment4, SendLocation, current_building_name, myConnection);
    }
    /// <summary>
    /// Creates an email message row and returns its AutoSequenceID. The steps are: pick an unused
    /// token, clean and truncate the text fields, insert the row, make the row the head of its own
    /// group, then decode and store any attachments. Queue rows later point at this id through
    /// message_ID.
    /// </summary>
    public static int GenerateEmailMessageID(string ZENRETIXUserName, string Sent_from_email_address, string Reply_to_email, string Cc_email_address, string Bcc_email, int IsHTML, string Subject, string Message_body, string Email_Attachment1_Name, string Email_Attachment1, string Email_Attachment2_Name, string Email_Attachment2, string Email_Attachment3_Name, string Email_Attachment3, string Email_Attachment4_Name, string Email_Attachment4, string SendLocation, string current_building_name, MySqlConnection myConnection)
    {
        string MessageCenter_Email_MessagesTable = TableDefinitions.MessageCenter_Email_MessagesTable;
        int new_Msg_id = 0;
        // Token length for email messages. The text-message generators below use the same length.
        int newTokenLen = 6;

        // A random candidate token; the loop below replaces it until no existing row uses it.
        string MessageToken = RandomPassword_thread_safe.GenerateRandomToken(newTokenLen);

        // Checks for an existing row with the same token, using the binary collation so that case
        // differences count as different tokens.
        DataTable messageToToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, Message_body, SchoolName FROM " + MessageCenter_Email_MessagesTable + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

        // Each collision costs another random token and another database round trip; with six
        // characters collisions should be rare.
        while (messageToToken.Rows.Count > 0)
        {
            MessageToken = RandomPassword_thread_safe.GenerateRandomToken(newTokenLen);

            messageToToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, Message_body, SchoolName FROM " + MessageCenter_Email_MessagesTable + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

        };

        // The user name is cut to 45 characters before cleaning. A null user name throws here,
        // because Substring is called on it.
        ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
        Sent_from_email_address = Common_thread_safe.StringCleaner(Sent_from_email_address);
        Reply_to_email = Common_thread_safe.StringCleaner(Reply_to_email);
        Cc_email_address = Common_thread_safe.StringCleaner(Cc_email_address);
        Bcc_email = Common_thread_safe.StringCleaner(Bcc_email);
        Subject = Common_thread_safe.StringCleaner(Subject);
        Message_body = Common_thread_safe.StringCleaner(Message_body);
        // In this overload, attachment names are cleaned only when present, so a missing
        // attachment keeps a null name.
        if (Email_Attachment1_Name != null)
        {
            Email_Attachment1_Name = Common_thread_safe.StringCleaner(Email_Attachment1_Name);
        }
        if (Email_Attachment2_Name != null)
        {
            Email_Attachment2_Name = Common_thread_safe.StringCleaner(Email_Attachment2_Name);
        }
        if (Email_Attachment3_Name != null)
        {
            Email_Attachment3_Name = Common_thread_safe.StringCleaner(Email_Attachment3_Name);
        }
        if (Email_Attachment4_Name != null)
        {
            Email_Attachment4_Name = Common_thread_safe.StringCleaner(Email_Attachment4_Name);
        }
        // The building name is limited to 255 characters and the send location, on the next line,
        // to 55 characters, before cleaning.
        current_building_name = Common_thread_safe.StringCleaner(current_building_name.Substring(0, Math.Min(current_building_name.Length, 255)));
        // A null send location throws here, because Substring is called on it.
        SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

        //initial message generation to space out messages if inserting 
        using (MySqlCommand insertCMD = new MySqlCommand(
            "INSERT INTO " + MessageCenter_Email_MessagesTable + " (MessageToken, ZENRETIXUser, Sent_from_email_address, Reply_to_email, Cc_email_address, Bcc_email, IsHTML, Subject, Message_body, SchoolName, SendLocation, UpdateDate) " +
            "VALUES(@MessageToken, @ZENRETIXUser, @Sent_from_email_address, @Reply_to_email, @Cc_email_address, @Bcc_email, @IsHTML, @Subject, @Message_body, @SchoolName, @SendLocation, NOW())"))
        {
            // The token chosen above is stored with the row and later looked up with
            // GetMessageByMessageToken-style queries.
            insertCMD.Parameters.AddWithValue("@MessageToken", MessageToken);
            insertCMD.Parameters.AddWithValue("@ZENRETIXUser", ZENRETIXUserName ?? "");
            insertCMD.Parameters.AddWithValue("@Sent_from_email_address", Sent_from_email_address ?? "");
            insertCMD.Parameters.AddWithValue("@Reply_to_email", Reply_to_email ?? "");
            insertCMD.Parameters.AddWithValue("@Cc_email_address", Cc_email_address ?? "");
            insertCMD.Parameters.AddWithValue("@Bcc_email", Bcc_email ?? "");
            insertCMD.Parameters.AddWithValue("@IsHTML", IsHTML);
            insertCMD.Parameters.AddWithValue("@Subject", Subject ?? "");
            insertCMD.Parameters.AddWithValue("@Message_body", Message_body ?? "");
            insertCMD.Parameters.AddWithValue("@SchoolName", current_building_name ?? "");
            insertCMD.Parameters.AddWithValue("@SendLocation", SendLocation ?? "");
            // The insert runs through the helper that opens the connection only when needed.
            ExecuteParameterizedNonQuery(insertCMD, myConnection);
            // LastInsertedId is kept on the command object, so it is still readable even if the
            // helper has closed the connection.
            new_Msg_id = Convert.ToInt32(insertCMD.LastInsertedId);
        }

        // Setting MessageGroupID to the row's own id makes it the head of a new group; the
        // overload that takes a MessageGroupID adds language variants to that group.
        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + MessageCenter_Email_MessagesTable + " SET MessageGroupID=" + new_Msg_id.ToString() + " WHERE AutoSequenceID = " + new_Msg_id.ToString() + ";", myConnection);

        //handle attachments

        string attachment1 = "";
        // A missing attachment becomes an empty string, so the length sum and the base64 decode
        // below never see null.
        if (Email_Attachment1 != null)
        {
            attachment1 = Email_Attachment1;
        }
        string attachment2 = "";
        if (Email_Attachment2 != null)
        {
            attachment2 = Email_Attachment2;
        }
        string attachment3 = "";
        if (Email_Attachment3 != null)
        {
            attachment3 = Email_Attachment3;
        }
        string attachment4 = "";
        if (Email_Attachment4 != null)
        {
            attachment4 = Email_Attachment4;
        }

        // Runs only when at least one attachment was given. For example, if only the second
        // attachment is present, the other three decode from empty strings to zero-length arrays
        // and are written as empty blobs.
        if ((attachment1.Length + attachment2.Length + attachment3.Length + attachment4.Length) > 0)
        {
            MySqlCommand updateCMD = new MySqlCommand();
            // Convert.FromBase64String throws FormatException on malformed input. Because the
            // message row has already been inserted by then, the row stays without attachments and
            // the exception goes to the caller.
            byte[] att1 = Convert.FromBase64String(attachment1);
            byte[] att2 = Convert.FromBase64String(attachment2);
            byte[] att3 = Convert.FromBase64String(attachment3);
            byte[] att4 = Convert.FromBase64String(attachment4);

            // A single UPDATE writes all four name and blob pairs, keyed by the id returned from
            // the insert.
            updateCMD.CommandText = "UPDATE " + MessageCenter_Email_MessagesTable + " SET Email_Attachment1_Name = @Email_Attachment1_Name , Email_Attachment1 = @Email_Attachment1 , Email_Attachment2_Name = @Email_Attachment2_Name , Email_Attachment2 = @Email_Attachment2 , Email_Attachment3_Name = @Email_Attachment3_Name , Email_Attachment3 = @Email_Attachment3 , Email_Attachment4_Name = @Email_Attachment4_Name , Email_Attachment4 = @Email_Attachment4 , UpdateDate = NOW() WHERE AutoSequenceID = @AutoSequenceID;";
            // Values
            updateCMD.Parameters.AddWithValue("@Email_Attachment1_Name", Email_Attachment1_Name);
            // Names are bound as they are, so an unused slot binds a null name next to an empty
            // blob.
            updateCMD.Parameters.AddWithValue("@Email_Attachment1", att1);
            updateCMD.Parameters.AddWithValue("@Email_Attachment2_Name", Email_Attachment2_Name);
            updateCMD.Parameters.AddWithValue("@Email_Attachment2", att2);
            updateCMD.Parameters.AddWithValue("@Email_Attachment3_Name", Email_Attachment3_Name);
            updateCMD.Parameters.AddWithValue("@Email_Attachment3", att3);
            updateCMD.Parameters.AddWithValue("@Email_Attachment4_Name", Email_Attachment4_Name);
            updateCMD.Parameters.AddWithValue("@Email_Attachment4", att4);
            // Keys
            updateCMD.Parameters.AddWithValue("@AutoSequenceID", new_Msg_id);
            // Execute
            DataAccess_thread_safe.SendMySQLCommand(updateCMD, myConnection);
        }

        // The returned id becomes message_ID and MessageGroupID on the queue rows.
        return new_Msg_id;
    }

    /// <summary>
    /// Convenience overload for a language variant that joins an existing group.
    /// </summary>
    public static int GenerateEmailMessageID(int MessageGroupID, string ZENRETIXUserName, string Sent_from_email_address, string Reply_to_email, string Cc_email_address, string Bcc_email, int IsHTML, string Subject, string Message_body, string Email_Attachment1_Name, string Email_Attachment1, string Email_Attachment2_Name, string Email_Attachment2, string Email_Attachment3_Name, string Email_Attachment3, string Email_Attachment4_Name, string Email_Attachment4, string SendLocation, string current_building_name, string LanguageCode)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GenerateEmailMessageID(MessageGroupID, ZENRETIXUserName, Sent_from_email_address, Reply_to_email, Cc_email_address, Bcc_email, IsHTML, Subject, Message_body, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name, Email_Attachment2, Email_Attachment3_Name, Email_Attachment3, Email_Attachment4_Name, Email_Attachment4, SendLocation, current_building_name, LanguageCode, myConnection);
    }
    /// <summary>
    /// Like the ungrouped overload, but the row joins the caller's MessageGroupID and records a
    /// LanguageCode, so no self-group UPDATE follows the insert. The attachment strings here are
    /// read directly, so each must be a non-null string.
    /// </summary>
    public static int GenerateEmailMessageID(int MessageGroupID, string ZENRETIXUserName, string Sent_from_email_address, string Reply_to_email, string Cc_email_address, string Bcc_email, int IsHTML, string Subject, string Message_body, string Email_Attachment1_Name, string Email_Attachment1, string Email_Attachment2_Name, string Email_Attachment2, string Email_Attachment3_Name, string Email_Attachment3, string Email_Attachment4_Name, string Email_Attachment4, string SendLocation, string current_building_name, string LanguageCode, MySqlConnection myConnection)
    {
        string MessageCenter_Email_MessagesTable = TableDefinitions.MessageCenter_Email_MessagesTable;
        int new_Msg_id = 0;
        int newTokenLen = 6;

        string MessageToken = RandomPassword_thread_safe.GenerateRandomToken(newTokenLen);

        DataTable messageToToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, Message_body, SchoolName FROM " + MessageCenter_Email_MessagesTable + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

        while (messageToToken.Rows.Count > 0)
        {
            MessageToken = RandomPassword_thread_safe.GenerateRandomToken(newTokenLen);

            messageToToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, Message_body, SchoolName FROM " + MessageCenter_Email_MessagesTable + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

        };

        // Same 45-character limit on the user name as the ungrouped overload; a null user name
        // throws.
        ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
        Sent_from_email_address = Common_thread_safe.StringCleaner(Sent_from_email_address);
        Reply_to_email = Common_thread_safe.StringCleaner(Reply_to_email);
        Cc_email_address = Common_thread_safe.StringCleaner(Cc_email_address);
        Bcc_email = Common_thread_safe.StringCleaner(Bcc_email);
        Subject = Common_thread_safe.StringCleaner(Subject);
        Message_body = Common_thread_safe.StringCleaner(Message_body);
        // In this overload the attachment names are cleaned without a null check.
        Email_Attachment1_Name = Common_thread_safe.StringCleaner(Email_Attachment1_Name);
        Email_Attachment2_Name = Common_thread_safe.StringCleaner(Email_Attachment2_Name);
        Email_Attachment3_Name = Common_thread_safe.StringCleaner(Email_Attachment3_Name);
        Email_Attachment4_Name = Common_thread_safe.StringCleaner(Email_Attachment4_Name);
        current_building_name = Common_thread_safe.StringCleaner(current_building_name.Substring(0, Math.Min(current_building_name.Length, 255)));
        SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

        //message generation to space out messages if inserting 
        using (MySqlCommand insertCMD = new MySqlCommand(
            "INSERT INTO " + MessageCenter_Email_MessagesTable + " (MessageGroupID, LanguageCode, MessageToken, ZENRETIXUser, Sent_from_email_address, Reply_to_email, Cc_email_address, Bcc_email, IsHTML, Subject, Message_body, SchoolName, SendLocation, UpdateDate) " +
            "VALUES(@MessageGroupID, @LanguageCode, @MessageToken, @ZENRETIXUser, @Sent_from_email_address, @Reply_to_email, @Cc_email_address, @Bcc_email, @IsHTML, @Subject, @Message_body, @SchoolName, @SendLocation, NOW())"))
        {
            // The group id comes from the caller, normally an id returned by the ungrouped
            // overload.
            insertCMD.Parameters.AddWithValue("@MessageGroupID", MessageGroupID);
            insertCMD.Parameters.AddWithValue("@LanguageCode", LanguageCode ?? "");
            insertCMD.Parameters.AddWithValue("@MessageToken", MessageToken);
            insertCMD.Parameters.AddWithValue("@ZENRETIXUser", ZENRETIXUserName ?? "");
            insertCMD.Parameters.AddWithValue("@Sent_from_email_address", Sent_from_email_address ?? "");
            insertCMD.Parameters.AddWithValue("@Reply_to_email", Reply_to_email ?? "");
            insertCMD.Parameters.AddWithValue("@Cc_email_address", Cc_email_address ?? "");
            insertCMD.Parameters.AddWithValue("@Bcc_email", Bcc_email ?? "");
            insertCMD.Parameters.AddWithValue("@IsHTML", IsHTML);
            insertCMD.Parameters.AddWithValue("@Subject", Subject ?? "");
            insertCMD.Parameters.AddWithValue("@Message_body", Message_body ?? "");
            insertCMD.Parameters.AddWithValue("@SchoolName", current_building_name ?? "");
            insertCMD.Parameters.AddWithValue("@SendLocation", SendLocation ?? "");
            // Executes through the helper that opens the connection only when needed.
            ExecuteParameterizedNonQuery(insertCMD, myConnection);
            // The new row's key is read from the command after execution.
            new_Msg_id = Convert.ToInt32(insertCMD.LastInsertedId);
        }

        //handle attachments
        if (Email_Attachment1.Length > 0 || Email_Attachment2.Length > 0 || Email_Attachment3.Length > 0 || Email_Attachment4.Length > 0)
        {
            // Reached only when some attachment string is non-empty. The .Length checks in the
            // condition mean a null attachment argument throws, while an empty string decodes to
            // an empty array.
            MySqlCommand updateCMD = new MySqlCommand();
            byte[] att1 = Convert.FromBase64String(Email_Attachment1);
            byte[] att2 = Convert.FromBase64String(Email_Attachment2);
            byte[] att3 = Convert.FromBase64String(Email_Attachment3);
            byte[] att4 = Convert.FromBase64String(Email_Attachment4);

            updateCMD.CommandText = "UPDATE " + MessageCenter_Email_MessagesTable + " SET Email_Attachment1_Name = @Email_Attachment1_Name , Email_Attachment1 = @Email_Attachment1 , Email_Attachment2_Name = @Email_Attachment2_Name , Email_Attachment2 = @Email_Attachment2 , Email_Attachment3_Name = @Email_Attachment3_Name , Email_Attachment3 = @Email_Attachment3 , Email_Attachment4_Name = @Email_Attachment4_Name , Email_Attachment4 = @Email_Attachment4 , UpdateDate = NOW() WHERE AutoSequenceID = @AutoSequenceID;";
            // Values
            updateCMD.Parameters.AddWithValue("@Email_Attachment1_Name", Email_Attachment1_Name);
            updateCMD.Parameters.AddWithValue("@Email_Attachment1", att1);
            updateCMD.Parameters.AddWithValue("@Email_Attachment2_Name", Email_Attachment2_Name);
            updateCMD.Parameters.AddWithValue("@Email_Attachment2", att2);
            updateCMD.Parameters.AddWithValue("@Email_Attachment3_Name", Email_Attachment3_Name);
            updateCMD.Parameters.AddWithValue("@Email_Attachment3", att3);
            updateCMD.Parameters.AddWithValue("@Email_Attachment4_Name", Email_Attachment4_Name);
            updateCMD.Parameters.AddWithValue("@Email_Attachment4", att4);
            // Keys
            updateCMD.Parameters.AddWithValue("@AutoSequenceID", new_Msg_id);
            // Execute
            DataAccess_thread_safe.SendMySQLCommand(updateCMD, myConnection);
        }

        // Returns the id of the language-variant row, not the group id.
        return new_Msg_id;
    }

    /// <summary>
    /// Convenience overload for a text or call message that starts its own group.
    /// </summary>
    public static int GenerateMessageID(string ZENRETIXUserName, string messageText, string recordingUrl, string SendLocation, string current_building_name, short MessageType, int totalMessagesQueued)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GenerateMessageID(ZENRETIXUserName, messageText, recordingUrl, SendLocation, current_building_name, MessageType, totalMessagesQueued, myConnection);
    }
    /// <summary>
    /// Creates a text or call message row and returns its id. It picks a unique token, cleans and
    /// truncates the fields, inserts the row with its type and queued count, and then makes the row
    /// the head of its own group.
    /// </summary>
    public static int GenerateMessageID(string ZENRETIXUserName, string messageText, string recordingUrl, string SendLocation, string current_building_name, short MessageType, int totalMessagesQueued, MySqlConnection myConnection)
    {
        string MessageCenter_MessagesTable = TableDefinitions.MessageCenter_MessagesTable;
        int new_Msg_id = 0;
        int newTokenLen = 6;

        // The token later identifies the web view link that SendMyTextMessage sends for long
        // texts.
        string MessageToken = RandomPassword_thread_safe.GenerateRandomToken(newTokenLen);

        // Binary collation again, so letter case distinguishes tokens.
        DataTable messageToToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, message, SchoolName FROM " + MessageCenter_MessagesTable + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

        // Retries with new tokens until the lookup returns no rows.
        while (messageToToken.Rows.Count > 0)
        {
            MessageToken = RandomPassword_thread_safe.GenerateRandomToken(newTokenLen);

            messageToToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, message, SchoolName FROM " + MessageCenter_MessagesTable + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

        };

        // User name is limited to 45 characters before cleaning; a null value throws on Substring.
        ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
        // Message text is limited to 1501 characters; the SMS worker reads this stored text
        // through the queue join.
        messageText = Common_thread_safe.StringCleaner(messageText.Substring(0, Math.Min(messageText.Length, 1501)));
        // Send location is limited to 55 characters.
        SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

        //message generation to space out messages if inserting 
        using (MySqlCommand insertCMD = new MySqlCommand(
            "INSERT INTO " + MessageCenter_MessagesTable + " (MessageToken, MessageType, TotalMessagesQueued, ZENRETIXUser, message, recordingUrl, SchoolName, SendLocation, UpdateDate) " +
            "VALUES(@MessageToken, @MessageType, @TotalMessagesQueued, @ZENRETIXUser, @message, @recordingUrl, @SchoolName, @SendLocation, NOW())"))
        {
            insertCMD.Parameters.AddWithValue("@MessageToken", MessageToken);
            insertCMD.Parameters.AddWithValue("@MessageType", MessageType);
            insertCMD.Parameters.AddWithValue("@TotalMessagesQueued", totalMessagesQueued);
            insertCMD.Parameters.AddWithValue("@ZENRETIXUser", ZENRETIXUserName ?? "");
            insertCMD.Parameters.AddWithValue("@message", messageText ?? "");
            insertCMD.Parameters.AddWithValue("@recordingUrl", recordingUrl ?? "");
            // The building name is cleaned but not truncated in this insert.
            insertCMD.Parameters.AddWithValue("@SchoolName", Common_thread_safe.StringCleaner(current_building_name) ?? "");
            insertCMD.Parameters.AddWithValue("@SendLocation", SendLocation ?? "");
            // Executes the insert through the helper that opens the connection only when needed.
            ExecuteParameterizedNonQuery(insertCMD, myConnection);
            // The auto-increment key of the new row.
            new_Msg_id = Convert.ToInt32(insertCMD.LastInsertedId);
        }

        // Makes the new row the head of its own group, which the overload below joins.
        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + MessageCenter_MessagesTable + " SET MessageGroupID=" + new_Msg_id.ToString() + " WHERE AutoSequenceID = " + new_Msg_id.ToString() + ";", myConnection);

        // Callers pass this id as both message_ID and MessageGroupID when they queue recipients.
        return new_Msg_id; 

    }

    /// <summary>
    /// Convenience overload for a language variant of an existing text or call message.
    /// </summary>
    public static int GenerateMessageID(int MessageGroupID, string ZENRETIXUserName, string messageText, string recordingUrl, string SendLocation, string current_building_name, short MessageType, string LanguageCode, int totalMessagesQueued)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GenerateMessageID( MessageGroupID,  ZENRETIXUserName,  messageText,  recordingUrl,  SendLocation,  current_building_name,  MessageType,  LanguageCode,  totalMessagesQueued, myConnection);
    }
    /// <summary>
    /// Adds a language variant to an existing group. It works like the overload above, but stores
    /// the given MessageGroupID and LanguageCode and skips the self-group UPDATE.
    /// </summary>
    public static int GenerateMessageID(int MessageGroupID, string ZENRETIXUserName, string messageText, string recordingUrl, string SendLocation, string current_building_name, short MessageType, string LanguageCode, int totalMessagesQueued, MySqlConnection myConnection)
    {
        string MessageCenter_MessagesTable = TableDefinitions.MessageCenter_MessagesTable;
        int newTokenLen = 6;

        // Token generation and the collision check match the overload above.
        string MessageToken = RandomPassword_thread_safe.GenerateRandomToken(newTokenLen);

        DataTable messageToToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, message, SchoolName FROM " + MessageCenter_MessagesTable + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

        while (messageToToken.Rows.Count > 0)
        {
            MessageToken = RandomPassword_thread_safe.GenerateRandomToken(newTokenLen);

            messageToToken = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, MessageToken, message, SchoolName FROM " + MessageCenter_MessagesTable + " WHERE MessageToken COLLATE utf8mb4_bin='" + MessageToken + "'", myConnection);

        };

        // Same length limits as the overload above: 45 characters for the user name, 1501 for the
        // message text and 55 for the location.
        ZENRETIXUserName = Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
        messageText = Common_thread_safe.StringCleaner(messageText.Substring(0, Math.Min(messageText.Length, 1501)));
        SendLocation = Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

        // message generation to connect multiple messages
        using (MySqlCommand insertCMD = new MySqlCommand(
            "INSERT INTO " + MessageCenter_MessagesTable + " (MessageGroupID, LanguageCode, MessageToken, MessageType, TotalMessagesQueued, ZENRETIXUser, message, recordingUrl, SchoolName, SendLocation, UpdateDate) " +
            "VALUES(@MessageGroupID, @LanguageCode, @MessageToken, @MessageType, @TotalMessagesQueued, @ZENRETIXUser, @message, @recordingUrl, @SchoolName, @SendLocation, NOW())"))
        {
            // The phone worker reads LanguageCode from the joined message row and passes it to the
            // speech endpoint.
            insertCMD.Parameters.AddWithValue("@MessageGroupID", MessageGroupID);
            insertCMD.Parameters.AddWithValue("@LanguageCode", LanguageCode ?? "");
            insertCMD.Parameters.AddWithValue("@MessageToken", MessageToken);
            insertCMD.Parameters.AddWithValue("@MessageType", MessageType);
            insertCMD.Parameters.AddWithValue("@TotalMessagesQueued", totalMessagesQueued);
            insertCMD.Parameters.AddWithValue("@ZENRETIXUser", ZENRETIXUserName ?? "");
            insertCMD.Parameters.AddWithValue("@message", messageText ?? "");
            insertCMD.Parameters.AddWithValue("@recordingUrl", recordingUrl ?? "");
            insertCMD.Parameters.AddWithValue("@SchoolName", Common_thread_safe.StringCleaner(current_building_name) ?? "");
            insertCMD.Parameters.AddWithValue("@SendLocation", SendLocation ?? "");
            ExecuteParameterizedNonQuery(insertCMD, myConnection);
            // The id is returned from inside the using block; the command is still disposed on
            // return.
            return Convert.ToInt32(insertCMD.LastInsertedId);
        }

    }

    /// <summary>
    /// Fills usage columns of a caller-supplied row with call and SMS counts, minutes and prices
    /// for a fixed reporting window. It uses the credentials passed in rather than the stored
    /// settings.
    /// </summary>
    public static DataRow GetSubaccountLogs(string accountSid, string authToken, DataRow NewRow)
    {
        PhoneSMSSettings PhoneSettings = LoadSettings();

        // ServicePointManager.SecurityProtocol is a process-wide setting, so this assignment
        // affects every later outgoing connection in the process, not only this client.
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        var client = new TwilioRestClient(accountSid, authToken);

        // both calls and sms from last fiscal year
        var records = RecordResource.Read(category: RecordResource.CategoryEnum.Calls,
                                          startDate: new DateTime(2017, 7, 1),
                                          endDate: new DateTime(2018, 3, 21),
                                          client: client);

        // The same window is used for SMS usage, with its own end point.
        var sms_records = RecordResource.Read(category: RecordResource.CategoryEnum.Sms,
                                              startDate: new DateTime(2017, 7, 1),
                                              endDate: new DateTime(2018, 3, 5),
                                              client: client);

        string NumOfCalls = "";
        string TotalCallMin = "";
        string CallPrice = "";
        // Each record overwrites the previous values, so only the last record returned is kept;
        // with no records the columns are set to empty strings.
        foreach (var record in records)
        {
            NumOfCalls = record.Count.ToString();
            TotalCallMin = record.Usage;
            CallPrice = record.Price;
        }

        string NumOfSMS = "";
        string SMSPrice = "";
        foreach (var sms_record in sms_records)
        {
            NumOfSMS = sms_record.Count.ToString();
            SMSPrice = sms_record.Price;
        }

        // The row must already have these five columns, or DataRow throws ArgumentException.
        NewRow["NumOfCalls"] = NumOfCalls;
        NewRow["TotalCallMin"] = TotalCallMin;
        NewRow["CallPrice"] = CallPrice;
        NewRow["NumOfSMS"] = NumOfSMS;
        NewRow["SMSPrice"] = SMSPrice;

        // Returns the same row object that was passed in, now filled.
        return NewRow;
    }

    /// <summary>
    /// Checks whether a number can receive texts. It returns a fixed non-empty marker address when
    /// a Twilio carrier lookup reports a mobile or VOIP line with a mobile country code, and an
    /// empty string otherwise, with the reason in message. Lookups run only when phone or SMS
    /// service is enabled and the raw input has 10 or 11 characters.
    /// </summary>
    public static string GetPhoneSMSGateway(string thePhoneNumber, out string message)
    {
        string email_address = "";
        message = "";

        PhoneSMSSettings PhoneSettings = LoadSettings();
        // The flags are shorts, and Convert.ToBoolean treats any non-zero value as true.
        if (Convert.ToBoolean(PhoneSettings.IsEnabled) || Convert.ToBoolean(PhoneSettings.IsSMSOnly))
        {
            // if it's a domestic non-US Canada number don't do a data24-7 lookup
            if ((thePhoneNumber.Length == 10) || (thePhoneNumber.Length == 11)) {
                // The length test above uses the raw text. For example, 5550100199 passes, while
                // "(555) 010-0199" has 14 characters and gets no lookup and no message.
                thePhoneNumber = FormatPhoneNumber(thePhoneNumber);
                // The opt-out log stores digits in the same normalized form, so the formatted
                // number matches its rows exactly.
                if ( !Is_Phone_Number_Opt_out(FormatPhoneNumber(thePhoneNumber) ) )
                {
                    try
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        // Fetch below has no client argument, so it uses the process-wide default
                        // client that TwilioClient.Init sets on the next line; the client created
                        // here is not passed to it.
                        var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);
                        TwilioClient.Init(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

                        // Requests carrier details, which provide the type and mobile_country_code
                        // entries read below.
                        var fetchTypes = new List<string>() { "carrier" };

                        // Adds the +1 country prefix to the 10-digit national number.
                        var numberDetails = PhoneNumberResource.Fetch(
                                                                        new Twilio.Types.PhoneNumber("+1" + thePhoneNumber),
                                                                        "US", fetchTypes);


                        // A missing carrier key or a null value throws, and the catch below turns
                        // that into the unable-to-verify message.
                        string phoneType = numberDetails.Carrier["type"].Trim().ToUpper();
                        if (phoneType == "MOBILE" || phoneType == "VOIP") 
                        {
                            // The country code is compared with the text NULL, so a line without a
                            // mobile country code gets no marker even if it is mobile.
                            if (numberDetails.Carrier["mobile_country_code"].Trim().ToUpper() != "NULL")
                            {
                                email_address = "smsvalid@schoolmessaging.example";
                            }
                        }


                    }
                    catch
                    {
                        // Any failure in the lookup returns an empty address with this message.
                        message = "Unable to verify this phone number.";
                        return email_address;
                    }

                    // Mobile or VOIP lines without a country code, and landlines, fall through to
                    // this message.
                    if (email_address.Trim().Length == 0)
                    {
                        message = "This phone number does not appear to have a text messaging service. Please verify the number.";
                    }
                }
                else
                {
                    // Opted-out numbers get no lookup; the message shows the account number in
                    // Twilio's national display format.
                    message = "This number has opted out of receiving text messages. To resume receiving text messages the user must text START to: " + FormatPhoneNumberForDisplay(PhoneSettings.PhoneNumber); ;
                }
            }
                  
        }

        // Empty whenever no marker was set, including when service is disabled.
        return email_address;
    }

    /// <summary>
    /// Returns Twilio's national display form of a number. The input comes back unchanged when
    /// service is disabled, the raw length is not 10 or 11, or the lookup fails.
    /// </summary>
    public static string FormatPhoneNumberForDisplay(string thePhoneNumber)
    {
        string phoneToDisplay = thePhoneNumber;
        PhoneSMSSettings PhoneSettings = LoadSettings();
        if (Convert.ToBoolean(PhoneSettings.IsEnabled) || Convert.ToBoolean(PhoneSettings.IsSMSOnly))
        {
            if ((thePhoneNumber.Length == 10) || (thePhoneNumber.Length == 11))
            {
                // Reduced to digits before the lookup; the fallback still returns the original
                // text held in phoneToDisplay.
                thePhoneNumber = FormatPhoneNumber(thePhoneNumber);
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);
                    TwilioClient.Init(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

                    // No client argument is passed, so the call relies on the default client set
                    // by TwilioClient.Init just above.
                    phoneToDisplay = PhoneNumberResource.Fetch(
                                            new Twilio.Types.PhoneNumber("+1" + thePhoneNumber),
                                            "US").NationalFormat.Trim().ToString();
                }
                catch
                {
                    // A lookup failure returns the unformatted input.
                    return phoneToDisplay;
                }
            }

        }
        return phoneToDisplay;
    }

    /// <summary>
    /// An older gateway check that asks an external XML lookup service. It accepts only input of
    /// exactly 10 characters and returns an empty string on any failure.
    /// </summary>
    public static string GetPhoneSMSGatewayOLD(string thePhoneNumber)
    {
        string email_address = "";

        PhoneSMSSettings PhoneSettings = LoadSettings();
        if (Convert.ToBoolean(PhoneSettings.IsEnabled) || Convert.ToBoolean(PhoneSettings.IsSMSOnly))
        {
            // if it's a domestic non-US Canada number  
            if (thePhoneNumber.Length == 10)
            {
                try
                {
                    // Sets the process-wide protocol list to TLS 1.1 and 1.2.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;  // recommended in 2017 by data 24-7
                    // The raw number is appended as the p1 query value.
                    var client = new RestClient("https://api.data247.com/v3.0?key=YOUR_DATA247_API_KEY&api=MT&out=xml&user=YOUR_DATA247_USER&pass=YOUR_DATA247_PASSWORD&p1=" +
                        thePhoneNumber);
                    var request = new RestRequest();
                    request.AddHeader("Accept", "application/xml");

                    // RestSharp's Execute reports transport and HTTP failures in the response
                    // instead of throwing, so a failure shows up when LoadXml below cannot parse
                    // the content, and the catch returns an empty string.
                    IRestResponse response = client.Execute(request);

                    XmlDocument xmlResponse = new XmlDocument();

                    xmlResponse.LoadXml(response.Content);

                    // All wless and sms_address elements in the response are collected, whatever
                    // their position.
                    XmlNodeList wlessNodeList = xmlResponse.GetElementsByTagName("wless");
                    XmlNodeList smsAddNodeList = xmlResponse.GetElementsByTagName("sms_address");
                    foreach (var wlessNode in wlessNodeList)
                    {
                        // Upper-casing means both y and Y mark a wireless line.
                        if (((XmlNode)wlessNode).InnerText.ToString().ToUpper() == "Y")
                        {
                            // default sms address 
                            email_address = "smsvalid@schoolmessaging.example";
                            // find the specific sms address
                            foreach (XmlNode smsAddNode in smsAddNodeList)
                            {
                                // The last non-empty sms_address wins and replaces the fixed
                                // default.
                                if (smsAddNode.InnerText.Length > 0)
                                {
                                    email_address = smsAddNode.InnerText;
                                }
                            }
                        }
                    }

                }
                catch
                {
                    // A network, parse or cast error gives an empty result.
                    return "";
                }
            }
        }
        return email_address;
    } 

    /// <summary>
    /// Same lookup flow as the older method against a different endpoint, with settings read over
    /// the given connection. Only 10-character input is checked, and any failure returns an empty
    /// string.
    /// </summary>
    public static string GetPhoneSMSGateway(string thePhoneNumber, MySqlConnection myConnection)
    {
        string email_address = "";

        PhoneSMSSettings PhoneSettings = LoadSettings(myConnection);
        if (Convert.ToBoolean(PhoneSettings.IsEnabled) || Convert.ToBoolean(PhoneSettings.IsSMSOnly))
        {
            // if it's a domestic non-US Canada number  
            if (thePhoneNumber.Length == 10)
            {
                try
                {
                    // Again a process-wide protocol setting.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;  // recommended in 2017 by data 24-7
                    var client = new RestClient("https://api.data24-7.com/v/2.0?api=T&user=YOUR_DATA247_USER&pass=YOUR_DATA247_PASSWORD&p1=" +
                        thePhoneNumber);
                    var request = new RestRequest();
                    request.AddHeader("Accept", "application/xml");

                    // Errors surface when the content is parsed, not here.
                    IRestResponse response = client.Execute(request);

                    XmlDocument xmlResponse = new XmlDocument();

                    xmlResponse.LoadXml(response.Content);

                    XmlNodeList wlessNodeList = xmlResponse.GetElementsByTagName("wless");
                    XmlNodeList smsAddNodeList = xmlResponse.GetElementsByTagName("sms_address");
                    foreach (var wlessNode in wlessNodeList)
                    {
                        // Only a wireless answer of Y sets an address.
                        if (((XmlNode)wlessNode).InnerText.ToString().ToUpper() == "Y")
                        {
                            // default sms address 
                            email_address = "smsvalid@schoolmessaging.example";
                            // find the specific sms address
                            foreach (XmlNode smsAddNode in smsAddNodeList)
                            {
                                // The last non-empty sms_address element is the one returned.
                                if (smsAddNode.InnerText.Length > 0)
                                {
                                    email_address = smsAddNode.InnerText;
                                }
                            }
                        }
                    }

                }
                catch
                {
                    // Any failure returns an empty address.
                    return "";
                }
            }
        }
        return email_address;
    }

    //retrieves the application URL from the current request, or from the phone settings when not on the hosted site
    public static string GetAppUrl()
    {
        //on the hosted site the request URL is used as is
        string RealAppUrl = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);

        // HttpContext.Current is null outside a web request, for example on the worker threads, so
        // this method throws there; callers in worker paths wrap it in try or prefer the stored
        // AppUrl. GetLeftPart(Authority) keeps the scheme, host and port. The hosted domain keeps
        // this value; any other host switches to the configured AppUrl.
        if (RealAppUrl.Contains("schoolmessaging.example") == false)
        {
            // Settings are read only when the request host is not the hosted domain.
            PhoneSMSSettings PhoneSettings = LoadSettings();

            // off the hosted site, use the configured application URL
            if (PhoneSettings.AppUrl.ToString().ToLower().Contains("http") || PhoneSettings.AppUrl.ToString().ToUpper().Contains("https"))
            {
                // A configured value that already contains a scheme is used as it is.
                RealAppUrl = PhoneSettings.AppUrl;
            }
            else
            {
                RealAppUrl = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority).Substring(0, 7) + PhoneSettings.AppUrl;
            }
        }

        // No trailing slash is added; callers append paths that start with a slash.
        return RealAppUrl;
    }

    /// <summary>
    /// Same rule as above, with settings read over the given connection; it still needs an active
    /// web request.
    /// </summary>
    public static string GetAppUrl(MySqlConnection myConnection  )
    {
        //on the hosted site the request URL is used as is
        string RealAppUrl = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);

        // Only non-hosted requests consult the stored AppUrl.
        if (RealAppUrl.Contains("schoolmessaging.example") == false)
        {
            // Settings are loaded over the caller's connection.
            PhoneSMSSettings PhoneSettings = LoadSettings(myConnection);

            // off the hosted site, use the configured application URL
            if (PhoneSettings.AppUrl.ToString().ToLower().Contains("http") || PhoneSettings.AppUrl.ToString().ToUpper().Contains("https"))
            {
                // A stored value with a scheme wins.
                RealAppUrl = PhoneSettings.AppUrl;
            }
            else
            {
                // A stored value without a scheme gets the first seven characters of the request
                // authority in front of it.
                RealAppUrl = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority).Substring(0, 7) + PhoneSettings.AppUrl;
            }
        }

        // The result is combined with fixed paths by callers such as AddOutgoingCallerId and
        // SendTextCallsToQueue.
        return RealAppUrl;
    }

    /// <summary>
    /// Convenience overload that reads the settings over a new connection.
    /// </summary>
    public static PhoneSMSSettings LoadSettings() {
        return LoadSettings(new MySqlConnection(DataAccess.ConnectionString()));
    }
    /// <summary>
    /// Reads the first row of the settings table into a PhoneSMSSettings value. Because the code
    /// assigns fields of a local declared without new, PhoneSMSSettings must be a struct, so any
    /// new field added to it needs an assignment here before it can be returned.
    /// </summary>
    public static PhoneSMSSettings LoadSettings(MySqlConnection myConnection)
    {
        string phonesms_settingsTable = TableDefinitions.phonesms_settingsTable;
        // Only the first row returned is used below.
        string sqlStatement = "SELECT IsEnabled, IsStandaloneCM, IsSMSOnly, AccountSid, AuthToken, PhoneNumber, AccessCode, DefaultVoice, CallerIDNum, AppUrl, TextToVoiceTwiMLBin, RecordingTwiMLBin, IsMultiLanguageClient, UpdateDate FROM " + phonesms_settingsTable +";";

        // Returns an empty table when no settings row exists yet.
        DataTable results = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStatement, myConnection);
        // With no row, a blank one is created so that every later call finds a row.
        if (results.Rows.Count == 0)
        {
            //create blank entry
            try
            {
                // Every flag is 0 and every text field is empty, so a fresh install reports phone
                // and SMS service as disabled. IsMultiLanguageClient is not listed in this insert.
                DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + phonesms_settingsTable + 
                    " (IsEnabled, IsStandaloneCM, IsSMSOnly, AccountSid, AuthToken, PhoneNumber, AccessCode, DefaultVoice, CallerIDNum, AppUrl, TextToVoiceTwiMLBin, RecordingTwiMLBin, UpdateDate) " +
                    "VALUES (0, 0, 0, '', '', '', '','', '', '', '', '', NOW());", myConnection
                );
            }
            catch (Exception ex) {
                // An insert failure is only logged. If the re-read below still finds no row, the
                // Rows[0] access throws.
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
            }
            // Re-reads so the new row is used.
            results = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStatement, myConnection);
        }

        PhoneSMSSettings PhoneSettings;
        // Convert.ToInt16 throws on a database null, so each flag column must hold a number.
        PhoneSettings.IsEnabled = Convert.ToInt16(results.Rows[0]["IsEnabled"]);
        PhoneSettings.IsStandaloneCM = Convert.ToInt16(results.Rows[0]["IsStandaloneCM"]);
        PhoneSettings.IsSMSOnly = Convert.ToInt16(results.Rows[0]["IsSMSOnly"]);
        PhoneSettings.AccountSid = results.Rows[0]["AccountSid"].ToString();
        PhoneSettings.AuthToken = results.Rows[0]["AuthToken"].ToString();
        PhoneSettings.PhoneNumber = results.Rows[0]["PhoneNumber"].ToString();
        PhoneSettings.AccessCode = results.Rows[0]["AccessCode"].ToString();
        PhoneSettings.DefaultVoice = results.Rows[0]["DefaultVoice"].ToString();
        PhoneSettings.CallerIDNum = results.Rows[0]["CallerIDNum"].ToString();
        PhoneSettings.AppUrl = results.Rows[0]["AppUrl"].ToString();
        PhoneSettings.TextToVoiceTwiMLBin = results.Rows[0]["TextToVoiceTwiMLBin"].ToString();
        PhoneSettings.RecordingTwiMLBin = results.Rows[0]["RecordingTwiMLBin"].ToString();
        PhoneSettings.IsMultiLanguageClient = Convert.ToInt16(results.Rows[0]["IsMultiLanguageClient"]);
        // Each settings load also loads the per-building caller ID table that the call methods
        // search.
        PhoneSettings.CallerIDs = GetBuildingCallerID(myConnection);
        // Always false on settings loaded here.
        PhoneSettings.IsDevCredentialOverride = false;

        // Returned by value, so later changes by a caller do not affect other copies.
        return PhoneSettings;
    }

    /// <summary>
    /// Loads every building-to-caller-ID mapping; the call methods search it with DataTable.Select
    /// by building number.
    /// </summary>
    public static DataTable GetBuildingCallerID(MySqlConnection myConnection)
    {
        string phone_CallerID_Settings = TableDefinitions.phone_CallerID_SettingsTable;
        string sqlStatement = "SELECT buildingNum, CallerID FROM " + phone_CallerID_Settings + ";";
        // The whole table is returned, with no building filter.
        DataTable CallerIDs = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStatement, myConnection);
        return CallerIDs;
    }

    /// <summary>
    /// Starts Twilio caller ID validation for a 10-digit number and returns the validation code the
    /// user must enter during the verification call. Twilio reports the result to the
    /// VerifiedCallerID web service path. Other number lengths return an empty string.
    /// </summary>
    public static string AddOutgoingCallerId(string callIDNumber, string extension)
    {
        string validationCode = "";
        // GetAppUrl needs an active web request, so this overload only works inside one.
        string StatusCallback = GetAppUrl()+ "/ZENRETIX/PhoneWebService.asmx/VerifiedCallerID";
        // An empty extension becomes null so no extension is sent; a null extension throws on
        // .Length.
        if (extension.Length <= 0)
        {
            extension = null;
        }

        PhoneSMSSettings PhoneSettings = LoadSettings();
        callIDNumber = FormatPhoneNumber(callIDNumber);
        // The number is checked after FormatPhoneNumber has removed punctuation and a leading 1.
        if (callIDNumber.Length == 10)
        {
            TwilioException ex = null;
            ValidationRequestResource thisResource = null;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);
                // Adds the +1 prefix that Twilio expects for a national number.
                callIDNumber = "+1" + callIDNumber;

                // Friendly name School Number, call delay 1, optional extension and a POST status
                // callback, using the account client.
                thisResource = ValidationRequestResource.Create(new Twilio.Types.PhoneNumber(callIDNumber), null, "School Number", 1, extension, new System.Uri(StatusCallback), new Twilio.Http.HttpMethod("POST"), client);
                validationCode = thisResource.ValidationCode.ToString();
            }
            catch (ApiException response)
            {
                // The API error is copied into a TwilioException so that the checks below can read
                // its status, code and message after the catch. Only ApiException is caught; other
                // exceptions reach the caller.
                ex = new TwilioException();
                ex.Status = response.Status;
                ex.Code = response.Code;
                ex.Message = response.Message;
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
            }
            if (ex == null)
            {
                // On success the returned code is what the caller shows to the user.
                validationCode = thisResource.ValidationCode.ToString();
            }
            else if (ex.Code == 21450)
            {
                // Update the From number
                string outCallerID = callIDNumber.Remove(0, 1);
                // This error code is handled by saving the number as the outgoing caller ID
                // instead of returning an error.
                string phonesms_settingsTable = TableDefinitions.phonesms_settingsTable;
                // Removing the plus leaves 1 and ten digits, the form the call methods expect,
                // since they add + before the stored caller ID.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + phonesms_settingsTable + " SET `CallerIDNum`=" + outCallerID + " WHERE (`IsEnabled`='1');");
                // Callers receive the error code itself as the result.
                validationCode = "21450";
            }
            else
            {
                // Other API errors return Twilio's message text.
                validationCode = ex.Message;
            }
        }

        // Empty for numbers that are not 10 digits.
        return validationCode;
    }

    /// <summary>
    /// Same flow as the overload above, but settings, the callback URL and the caller ID update all
    /// use the given connection.
    /// </summary>
    public static string AddOutgoingCallerId(string callIDNumber, string extension, MySqlConnection myConnection)
    {
        string validationCode = "";
        // Still reads the request host, so this needs an active web request.
        string StatusCallback = GetAppUrl(myConnection) + "/ZENRETIX/PhoneWebService.asmx/VerifiedCallerID";
        if (extension.Length <= 0)
        {
            extension = null;
        }

        PhoneSMSSettings PhoneSettings = LoadSettings(myConnection);
        callIDNumber = FormatPhoneNumber(callIDNumber);
        // Only 10-digit national numbers are submitted.
        if (callIDNumber.Length == 10)
        {
            TwilioException ex = null;
            ValidationRequestResource thisResource = null;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);
                callIDNumber = "+1" + callIDNumber;

                // Same validation request as above, with the account client built from these
                // settings.
                thisResource  = ValidationRequestResource.Create(new Twilio.Types.PhoneNumber(callIDNumber), null, "School Number", 1, extension, new System.Uri(StatusCallback), new Twilio.Http.HttpMethod("POST"), client);
            }
            catch (ApiException response)
            {
                // Copies the API error for the checks after the catch.
                ex = new TwilioException();
                ex.Status = response.Status;
                ex.Code = response.Code;
                ex.Message = response.Message;
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
            }
            if (ex == null)
            {
                // The code the user enters during the verification call.
                validationCode = thisResource.ValidationCode.ToString();
            }
            else if (ex.Code == 21450)
            {
                // Update the From number
                string outCallerID = callIDNumber.Remove(0, 1);
                string phonesms_settingsTable = TableDefinitions.phonesms_settingsTable;
                // Stores the number without its plus as the caller ID on the enabled settings row.
                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + phonesms_settingsTable + " SET `CallerIDNum`=" + outCallerID + " WHERE (`IsEnabled`='1');", myConnection);
                validationCode = "21450";
            }
            else
            {
                // Other API errors return Twilio's message.
                validationCode = ex.Message;
            }
        }

        return validationCode;
    }

    /// <summary>
    /// Returns success when Twilio lists the number among the account's verified caller IDs, and an
    /// empty string otherwise or on an API error.
    /// </summary>
    public static string VerifyOutgoingCallerId(string callIDNumber)
    {
        string status = "";

        PhoneSMSSettings PhoneSettings = LoadSettings();
        callIDNumber = FormatPhoneNumber(callIDNumber);
        // Converts to the +country form. Ten digits get +1; eleven digits, which remain only when
        // the digits did not start with 1, get +. For example, 15550100199 is reduced to
        // 5550100199 and sent as +15550100199.
        if (callIDNumber.Length == 10)
        {
            callIDNumber = "+1" + callIDNumber;
        }
        else if (callIDNumber.Length == 11)
        {
            callIDNumber = "+" + callIDNumber;
        }

        // Lengths other than 10 or 11 are sent without a prefix.
        try
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

            // The list is filtered by number, and each returned record is checked again for an
            // exact match.
            foreach (var record in OutgoingCallerIdResource.Read(phoneNumber: new Twilio.Types.PhoneNumber(callIDNumber), client: client))
            {
                // Only an exact match in the +country form counts as verified.
                if (record.PhoneNumber.ToString().Equals(callIDNumber))
                {
                    status = "success";
                 }
            }
        }
        catch (ApiException response)
        {
            // An API error is logged and leaves the status empty.
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
        }

        return status;
    }

    /// <summary>
    /// Returns a one-column table of the account's verified caller IDs, without their plus signs
    /// and capped at 50 records. An API error leaves the table empty or partly filled.
    /// </summary>
    public static DataTable GetAllVerifiedOutgoingCallerIds()
    {
        PhoneSMSSettings PhoneSettings = LoadSettings();

        DataTable dtResult = new DataTable();
        DataColumn col = new DataColumn();
        //assigning a name to the column
        col = new DataColumn();
        // The column holds strings such as 15550100199.
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "PhoneNumber";
        dtResult.Columns.Add(col);
        try
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

            // The limit caps the total number of records read, not just one page.
            long? limit_of_count = 50;
            foreach (var record in OutgoingCallerIdResource.Read(phoneNumber: null ,limit: limit_of_count , client: client))
            {
                DataRow NewRow = dtResult.NewRow();
                // Removes the plus so the values match the stored caller ID format.
                NewRow["PhoneNumber"] = record.PhoneNumber.ToString().Replace("+", "");
                dtResult.Rows.Add(NewRow);
            }
        }
        catch (ApiException response)
        {
            // Rows added before the failure are kept.
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
        }

        return dtResult;
    }

    /// <summary>
    /// Same check as the overload above, with settings read over the given connection.
    /// </summary>
    public static string VerifyOutgoingCallerId(string callIDNumber, MySqlConnection myConnection)
    {
        string status = "";

        PhoneSMSSettings PhoneSettings = LoadSettings(myConnection);
        callIDNumber = FormatPhoneNumber(callIDNumber);
        // Same normalization: 10 digits get +1, 11 digits get +.
        if (callIDNumber.Length == 10)
        {
            callIDNumber = "+1" + callIDNumber;
        }
        else if (callIDNumber.Length == 11)
        {
            callIDNumber = "+" + callIDNumber;
        }

        try
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

            // The same filtered read, then an exact comparison.
            foreach (var record in OutgoingCallerIdResource.Read(phoneNumber: new Twilio.Types.PhoneNumber(callIDNumber), client: client))
            {
                if (record.PhoneNumber.ToString().Equals(callIDNumber))
                {
                    // Only an exact match sets success.
                    status = "success";
                }
            }
        }
        catch (ApiException response)
        {
            // An API error leaves the status empty.
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
        }

        return status;
    }

    /// <summary>
    /// Deletes a Twilio recording by SID. The result is True or False from the API call turned into
    /// text, or an empty string after an API error.
    /// </summary>
    public static string DeleteRecordedMessage(string RecordingSid)
    {
        string status = "";

        PhoneSMSSettings PhoneSettings = LoadSettings();
        try
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

            // The bool result is returned as text.
            status = RecordingResource.Delete(RecordingSid, null, client).ToString();
        }
        catch (ApiException response)
        {
            // Only API errors are caught; other failures reach the caller.
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
        }
        return status;
    }

    /// <summary>
    /// Same delete, with credentials read over the given connection.
    /// </summary>
    public static string DeleteRecordedMessage(string RecordingSid, MySqlConnection myConnection)
    {
        string status = "";

        PhoneSMSSettings PhoneSettings = LoadSettings(myConnection);
        try
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

            // Returns True or False as text.
            status = RecordingResource.Delete(RecordingSid, null, client).ToString();
        }
        catch (ApiException response)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
        }
        return status;
    }

    /// <summary>
    /// Returns the account's first incoming number without its plus sign, or an empty string when
    /// there is none or the API fails. It uses the credentials passed in, not the stored settings.
    /// </summary>
    public static string GetAccountPhoneNumber(string AccountSid, string AuthToken)
    {
        string thePhoneNumber = "";

        try
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new TwilioRestClient(AccountSid, AuthToken);

            // All filters are null, so every incoming number is listed in API order; the loop
            // stops after the first.
            foreach (var incomingPhoneNumber in IncomingPhoneNumberResource.Read(null, null, null, null, null, null, null, client))
            {
                // Removes the plus so the value matches the stored PhoneNumber format.
                thePhoneNumber = incomingPhoneNumber.PhoneNumber.ToString().TrimStart('+');
                break;
            }
        }
        catch (ApiException response)
        {
            // An API error is logged and returns an empty string.
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
        }

        return thePhoneNumber;
    }

    /// <summary>
    /// Places one queued call that fetches its instructions from Action_url. On success it logs the
    /// call with its SID and stores the SID on the queue row, so later IsTimeToSend checks can poll
    /// the call. When Twilio rate-limits, the attempt is undone; other API errors are logged and
    /// the row stays queued until the attempt limit removes it. An invalid number is logged and
    /// dequeued at once.
    /// </summary>
    static void MakeCallFromQueue(PhoneSMSSettings PhoneSettings, uint AutoSequenceID, string toPhoneNumber, string RecordUrl, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string ZENRETIXUserName, string urlApp, string Action_url, string SendLocation, string BuildingNumber, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
    {
        // Reduces the number to national digits; any other length is treated as invalid below.
        toPhoneNumber = FormatPhoneNumber(toPhoneNumber);

        TwilioException ex = null;
        CallResource call = null;
        // Only 10-digit national numbers are dialed.
        if (toPhoneNumber.Length == 10)
        {
            //save record to queue and then delete from queue on completeion
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

                string CallerID_From = "";
                // BuildingNumber goes into the filter unquoted, for example BuildingNum = 3. A
                // non-numeric value makes Select throw an evaluation error, which is not an
                // ApiException and so escapes this method.
                string expression = "BuildingNum = " + BuildingNumber;
                DataRow[] results = PhoneSettings.CallerIDs.Select(expression);
                // The caller ID is chosen in order: the building's own caller ID, then the
                // account-wide CallerIDNum, then the account phone number.
                if (results.Length != 0)
                {
                    CallerID_From = results[0]["CallerID"].ToString();
                }
                else if (PhoneSettings.CallerIDNum != null && PhoneSettings.CallerIDNum != "")
                {
                    CallerID_From = PhoneSettings.CallerIDNum;
                }
                else
                {
                    CallerID_From = PhoneSettings.PhoneNumber;
                }

                // Caller IDs are stored as digits without a plus, so + is added in front. Twilio
                // requests Action_url with GET, and status changes go to the StatusCallback web
                // service path.
                call = CallResource.Create(new Twilio.Types.PhoneNumber("+1" + toPhoneNumber), new Twilio.Types.PhoneNumber("+" + CallerID_From), url: new System.Uri(Action_url), method: new Twilio.Http.HttpMethod("GET"), statusCallback: new System.Uri(urlApp + "/ZENRETIX/PhoneWebService.asmx/StatusCallback"), machineDetection: "False", recordingStatusCallbackMethod: new Twilio.Http.HttpMethod("POST"), client: client);

            }
            catch (ApiException response)
            {
                ex = new TwilioException();
                ex.Status = response.Status;
                ex.Code = response.Code;
                ex.Message = response.Message;
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
            }
            if (ex == null)
            {
                // The status text is Twilio's initial call status, later updated by
                // UpdateCallStatus.
                InsertIntoCallLog(call.Sid, FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, Convert.ToString(call.Status), SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                // The stored SID lets IsTimeToSend ask Twilio about this call before any retry.
                UpdateCallUUIDInQueue(AutoSequenceID, call.Sid, myConnection);
            }
            else
            {
                // Rate limiting is recognized by HTTP 429, by the matching Twilio code, or by the
                // message text.
                if (ex.Status == 429 || ex.Code == 20429 || ex.Message.Equals("Too Many Requests") )
                {
                    // Undoes the attempt counted when the row was claimed and allows a retry after
                    // about one minute.
                    ResetMessageLastAttemptTimeAndAttempt(AutoSequenceID, myConnection);
                }
                else
                {
                    // The row stays queued; the next claim raises Attempts again, until the
                    // attempt limit removes it.
                    InsertIntoCallLog("", FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, ex.Message, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
            }
        }
        else
        {
            // Logs the unusable number for the report before removing the row.
            InsertIntoCallLog("", FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, "Phone number not valid", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
            // Removal means no further attempts for this row.
            RemoveMessageFromQueue(AutoSequenceID, myConnection);
        }
    }
    /// <summary>
    /// Places a text-to-speech call through the app's speech endpoint. The spoken text and language
    /// travel inside Action_url, built by SendMyTextCall. Logging, the SID update, rate-limit
    /// handling and removal follow the same rules as MakeCallFromQueue.
    /// </summary>
    public static bool SpeakCallFromQueue(PhoneSMSSettings PhoneSettings, uint AutoSequenceID, string toPhoneNumber, string callText, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string ZENRETIXUserName, string urlApp, string Action_url, string SendLocation, string BuildingNumber, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
    {
        bool ttsCallSuccess = false;
        // Same normalization as the other call methods.
        toPhoneNumber = FormatPhoneNumber(toPhoneNumber);

        TwilioException ex = null;
        CallResource call = null;
        if (toPhoneNumber.Length == 10)
        {
            //save record to queue and then delete from queue on completeion
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

                string CallerID_From = "";
                string expression = "BuildingNum = " + BuildingNumber;
                // Caller ID selection is the same: building mapping, then CallerIDNum, then the
                // account number.
                DataRow[] results = PhoneSettings.CallerIDs.Select(expression);
                if (results.Length != 0)
                {
                    CallerID_From = results[0]["CallerID"].ToString();
                }
                else if (PhoneSettings.CallerIDNum != null && PhoneSettings.CallerIDNum != "")
                {
                    CallerID_From = PhoneSettings.CallerIDNum;
                }
                else
                {
                    CallerID_From = PhoneSettings.PhoneNumber;
                }

                // Same call as MakeCallFromQueue, without a recording status callback method.
                call = CallResource.Create(new Twilio.Types.PhoneNumber("+1" + toPhoneNumber), new Twilio.Types.PhoneNumber("+" + CallerID_From), url: new System.Uri(Action_url), method: new Twilio.Http.HttpMethod("GET"), statusCallback: new System.Uri(urlApp + "/ZENRETIX/PhoneWebService.asmx/StatusCallback"), machineDetection: "False", client: client);

            }
            catch (ApiException response)
            {
                ex = new TwilioException();
                ex.Status = response.Status;
                ex.Code = response.Code;
                ex.Message = response.Message;
                // API errors are logged here; the checks below decide whether to undo the attempt.
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
            }
            if (ex == null)
            {
                // Logs the initial status and SID.
                InsertIntoCallLog(call.Sid, FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, Convert.ToString(call.Status), SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                // Stores the SID for later status polling.
                UpdateCallUUIDInQueue(AutoSequenceID, call.Sid, myConnection);
            }
            else
            {
                if (ex.Status == 429 || ex.Code == 20429 || ex.Message.Equals("Too Many Requests"))
                {
                    // A rate-limited call is retried after about a minute without using up an
                    // attempt.
                    ResetMessageLastAttemptTimeAndAttempt(AutoSequenceID, myConnection);
                }
                else
                {
                    // Other errors leave the row queued for later attempts.
                    InsertIntoCallLog("", FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, ex.Message, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }

            }
        }
        else
        {
            // An invalid number is logged, and the row is removed on the following lines.
            InsertIntoCallLog("", FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, "Phone number not valid", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
            ttsCallSuccess = false;
            RemoveMessageFromQueue(AutoSequenceID, myConnection);
        }

        return ttsCallSuccess;
    }

    //Twilio TWIML queue version
    static void MakeCallFromTwiMLQueue(PhoneSMSSettings PhoneSettings, uint AutoSequenceID, string toPhoneNumber, string RecordUrl, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string ZENRETIXUserName, string urlApp, string Recording_url, string SendLocation, string BuildingNumber, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
    {
        // Builds the TwiML bin address with the recording address URL-encoded and the voice name
        // added as it is. The Uri is built before the try block, so a malformed bin value throws
        // to the caller. The call then follows the same flow as MakeCallFromQueue.
        System.Uri ttsUri = new System.Uri(TwilitoTwilmlURL + PhoneSettings.RecordingTwiMLBin.ToString().Trim() + "?RecordUrl=" + HttpUtility.UrlEncode(Recording_url) + "&Voice=" + PhoneSettings.DefaultVoice);

        // Same national-digit normalization.
        toPhoneNumber = FormatPhoneNumber(toPhoneNumber);

        TwilioException ex = null;
        CallResource call = null;
        if (toPhoneNumber.Length == 10)
        {
            //save record to queue and then delete from queue on completeion
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

                string CallerID_From = "";
                string expression = "BuildingNum = " + BuildingNumber;
                // Same caller ID choice as the other call methods.
                DataRow[] results = PhoneSettings.CallerIDs.Select(expression);
                if (results.Length != 0)
                {
                    CallerID_From = results[0]["CallerID"].ToString();
                }
                else if (PhoneSettings.CallerIDNum != null && PhoneSettings.CallerIDNum != "")
                {
                    CallerID_From = PhoneSettings.CallerIDNum;
                }
                else
                {
                    CallerID_From = PhoneSettings.PhoneNumber;
                }

                // Twilio fetches the TwiML bin directly instead of a page on this app; status
                // callbacks still go to this app.
                call = CallResource.Create(new Twilio.Types.PhoneNumber("+1" + toPhoneNumber), new Twilio.Types.PhoneNumber("+" + CallerID_From), url: ttsUri, method: new Twilio.Http.HttpMethod("GET"), statusCallback: new System.Uri(urlApp + "/ZENRETIX/PhoneWebService.asmx/StatusCallback"), machineDetection: "False", recordingStatusCallbackMethod: new Twilio.Http.HttpMethod("POST"), client: client);

            }
            catch (ApiException response)
            {
                ex = new TwilioException();
                ex.Status = response.Status;
                ex.Code = response.Code;
                ex.Message = response.Message;
                // Logged here; the checks below decide between undoing the attempt and logging a
                // failure.
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
            }
            if (ex == null)
            {
                // Logs the SID and initial status.
                InsertIntoCallLog(call.Sid, FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, Convert.ToString(call.Status), SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                // Stores the SID so that retries can check the call first.
                UpdateCallUUIDInQueue(AutoSequenceID, call.Sid, myConnection);
            }
            else
            {
                if (ex.Status == 429 || ex.Code == 20429 || ex.Message.Equals("Too Many Requests"))
                {
                    // Rate limiting undoes the attempt.
                    ResetMessageLastAttemptTimeAndAttempt(AutoSequenceID, myConnection);
                }
                else
                {
                    // Other errors keep the row queued.
                    InsertIntoCallLog("", FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, ex.Message, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
            }
        }
        else
        {
            // An invalid number ends the row's life in the queue.
            InsertIntoCallLog("", FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, "Phone number not valid", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
            RemoveMessageFromQueue(AutoSequenceID, myConnection);
        }
    }
    //Twilio TWIML queue version
    static bool SpeakCallFromTwiMLQueue(PhoneSMSSettings PhoneSettings, uint AutoSequenceID, string toPhoneNumber, string callText, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string ZENRETIXUserName, string urlApp, string SendLocation, string BuildingNumber, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
    {
        // The text is URL-encoded into the CallText value, so spaces become + signs, and Twilio
        // fetches speech instructions from the bin. The Uri is built before the try block, so a
        // bad bin value throws to the caller.
        System.Uri ttsUri = new System.Uri(TwilitoTwilmlURL + PhoneSettings.TextToVoiceTwiMLBin.ToString().Trim() +  "?CallText=" + HttpUtility.UrlEncode(callText) + "&Voice=" + PhoneSettings.DefaultVoice);

        bool ttsCallSuccess = false;
        toPhoneNumber = FormatPhoneNumber(toPhoneNumber);

        TwilioException ex = null;
        CallResource call = null;
        // Only 10-digit numbers are dialed.
        if (toPhoneNumber.Length == 10)
        {
            //save record to queue and then delete from queue on completeion
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

                string CallerID_From = "";
                string expression = "BuildingNum = " + BuildingNumber;
                // Building caller ID first, then CallerIDNum, then the account number.
                DataRow[] results = PhoneSettings.CallerIDs.Select(expression);
                if (results.Length != 0)
                {
                    CallerID_From = results[0]["CallerID"].ToString();
                }
                else if (PhoneSettings.CallerIDNum != null && PhoneSettings.CallerIDNum != "")
                {
                    CallerID_From = PhoneSettings.CallerIDNum;
                }
                else
                {
                    CallerID_From = PhoneSettings.PhoneNumber;
                }

                // Same call options as the recording version.
                call = CallResource.Create(new Twilio.Types.PhoneNumber("+1" + toPhoneNumber), new Twilio.Types.PhoneNumber("+" + CallerID_From), url: ttsUri, method: new Twilio.Http.HttpMethod("GET"), statusCallback: new System.Uri(urlApp + "/ZENRETIX/PhoneWebService.asmx/StatusCallback"), machineDetection: "False", recordingStatusCallbackMethod: new Twilio.Http.HttpMethod("POST"), client: client);
            }
            catch (ApiException response)
            {
                ex = new TwilioException();
                ex.Status = response.Status;
                ex.Code = response.Code;
                ex.Message = response.Message;
                // Logged; the outcome is decided below.
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
            }
            if (ex == null)
            {
                // Records the SID and initial status.
                InsertIntoCallLog(call.Sid, FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, Convert.ToString(call.Status), SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                // The SID on the queue row turns on status polling before any resend.
                UpdateCallUUIDInQueue(AutoSequenceID, call.Sid, myConnection);
            }
            else
            {
                if (ex.Status == 429 || ex.Code == 20429 || ex.Message.Equals("Too Many Requests"))
                {
                    // A rate-limited call gets its attempt back.
                    ResetMessageLastAttemptTimeAndAttempt(AutoSequenceID, myConnection);
                }
                else
                {
                    // Other errors are logged; the row stays queued.
                    InsertIntoCallLog("", FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, ex.Message, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                }
            }
        }
        else
        {
            // Logs and removes rows with unusable numbers.
            InsertIntoCallLog("", FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, "Phone number not valid", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
            ttsCallSuccess = false;
            RemoveMessageFromQueue(AutoSequenceID, myConnection);
        }

        return ttsCallSuccess;
    }

    /// <summary>
    /// Sends one SMS from the account number and logs the result; it returns the Twilio message, or
    /// null when nothing was sent. Three Twilio error codes also switch SMS off for the number in
    /// every phone table and record an opt-out log entry. No status callback is requested, so Sent
    /// in the log means Twilio accepted the message.
    /// </summary>
    public static MessageResource SendSMSNoCallBack(PhoneSMSSettings PhoneSettings, string toPhoneNumber, string messageText, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string ZENRETIXUserName, string SendLocation, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
    {
        // Reduced to national digits; other lengths are logged as invalid.
        toPhoneNumber = FormatPhoneNumber(toPhoneNumber);

        TwilioException ex = null;
        MessageResource message = null;
        if (toPhoneNumber.Length == 10)
        {
            //save record to queue and then delete from queue on completeion
            try
            {
                // The security protocol setting is process-wide.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);
                // Twilio requires US number have +1
                message = MessageResource.Create(new Twilio.Types.PhoneNumber("+1" + toPhoneNumber), from: new Twilio.Types.PhoneNumber("+" + PhoneSettings.PhoneNumber), body: messageText, client: client);
            }
            catch (ApiException response)
            {
                // The fields are copied so the log and the opt-out handling below can read them.
                ex = new TwilioException();
                ex.Status = response.Status;
                ex.Code = response.Code;
                // The log text starts with the numeric code followed by Twilio's message;
                // InsertIntoSMSLog later cuts it to 250 characters.
                ex.Message = response.Code.ToString() + " " + response.Message;

                //AutoOptOut
                if (ex.Code == 21610)
                {
                    //attemped to send message to a phone number that has opted out of SMS replies through your account, probably in error
                    StopSMSPhoneNumber(toPhoneNumber, ex.Code, myConnection);
                }
                else if (ex.Code == 30006)
                {
                    //Message transmission attempted, but delivery failed because: attemped to set a landline to SMS
                    StopSMSPhoneNumber(toPhoneNumber, ex.Code, myConnection);
                }
                else if (ex.Code == 21614)
                {
                    //Message transmission attempted, but delivery failed because: attemped to text a VOIP number
                    StopSMSPhoneNumber(toPhoneNumber, ex.Code, myConnection);
                }
            }
            // No exception means Twilio accepted the message.
            if (ex == null)
            {
                // Logs the message SID with the status Sent.
                InsertIntoSMSLog(message.Sid, FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, "Sent", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
            }
            else
            {
                // The failure text, including its code, goes into the log's status column.
                InsertIntoSMSLog("", FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, ex.Message, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
            }
        }
        else
        {
            // Numbers that are not 10 digits never reach Twilio.
            InsertIntoSMSLog("", FamRefNum, ContactName, StuRefNum, StudentName, toPhoneNumber, ZENRETIXUserName, "Phone number not valid", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
        }

        // Null whenever the send failed or the number was invalid.
        return message;
    }

    /// <summary>
    /// Splits text into chunks of at most about 130 characters at single spaces. For example, a
    /// 100-character word followed by a 40-character word gives two chunks, because joining them
    /// would make 141 characters. A single word longer than the limit stays whole and makes its own
    /// chunk.
    /// </summary>
    private static List<string> SplitSMSMessage(string str)
    {
        var maxlen = 130;
        // Splitting on single spaces keeps runs of spaces as empty words.
        var ar = str.Split(' ');
        var start = new List<string> { "" };
        // The list starts with one empty chunk and each word is added to the last chunk.
        var result = ar.Aggregate(start, (a, x) => {
            var blen = a[a.Count - 1];
            // The test includes the joining space, so a chunk is extended only while chunk, space
            // and word fit within the limit.
            if ((blen + " " + x).Length > maxlen)
            {
                a.Add(x);
            }
            else
            {
                // Trim drops the leading space that appears when the first word joins the initial
                // empty chunk.
                a[a.Count - 1] = (blen + " " + x).Trim();
            }
            return a;
        });
        return result;
    }

    /// <summary>
    /// Fetches the current Twilio record for a call SID. API errors are not caught here.
    /// </summary>
    public static CallResource TwilioCallStatus(string CallUUID, MySqlConnection myConnection)
    {
        PhoneSMSSettings PhoneSettings = LoadSettings(myConnection);
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);
        return CallResource.Fetch(CallUUID, null, client);
    }

    /// <summary>
    /// Fetches a call's current status and updates its call log row when the status differs from
    /// origStatus. A Twilio error with code 20404 removes the queue row for that SID. It returns
    /// the fetched call, or null after an API error.
    /// </summary>
    public static CallResource UpdateCallStatus(string CallUUID, string origStatus)
    {
        // Update status if needed();
        string phone_call_LogTable = TableDefinitions.phone_call_logTable;

        PhoneSMSSettings PhoneSettings = LoadSettings();
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

        CallResource callStatus = null;
        try
        {
            // Only ApiException is caught below; other failures propagate.
            callStatus = CallResource.Fetch(CallUUID, null, client);

            // Compares the stored status text with Twilio's current status.
            if (!origStatus.Equals(callStatus.Status.ToString() ) ){
                // Update the call status
                try {
                    // A null AnsweredBy throws at ToString, and the surrounding catch only logs
                    // it, so the log row then stays unchanged.
                    DataAccess.RunNonQueryTransaction("UPDATE " + phone_call_LogTable + " SET CallStatus = '" + callStatus.Status.ToString() + "' , AnsweredBy = '" + callStatus.AnsweredBy.ToString() + "'  WHERE CallUUID = '" + CallUUID + "';");
                }                catch (System.Exception logex) {
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(logex);
                }
            }
        }
        catch (ApiException response)
        {
            // The code is compared as text.
            if (response.Code.ToString().Equals("20404"))
            {
                // A new connection is built for the delete because this overload has none.
                MySqlConnection construction_myConnection = new MySqlConnection(DataAccess.ConnectionString());
                RemoveMessageFromQueueUUID(CallUUID, construction_myConnection);
            }
        }

        return callStatus;
    }

    /// <summary>
    /// Refreshes a call's status over the given connection and returns Twilio's status text, such
    /// as completed or busy. It returns Failed when the API call fails. Completed calls and unknown
    /// SIDs (code 20404) are removed from the queue.
    /// </summary>
    public static string UpdateCallStatus(string CallUUID, string origStatus, MySqlConnection myConnection)
    {
        // The default returned when the fetch throws an API error. Its capital F does not match
        // the lowercase failed that TimeToResendQueuedCall looks for, so an API error never
        // triggers a resend.
        string status = "Failed";

        // Update status if needed();
        string phone_call_LogTable = TableDefinitions.phone_call_logTable;

        PhoneSMSSettings PhoneSettings = LoadSettings(myConnection);
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        var client = new TwilioRestClient(PhoneSettings.AccountSid, PhoneSettings.AuthToken);

        try
        {
            // Other exception types are not caught and reach the caller.
            CallResource response = CallResource.Fetch(CallUUID, null, client);

            // When origStatus is empty, as in TimeToResendQueuedCall, any status differs and the
            // log row is always updated.
            if (!origStatus.Equals(response.Status.ToString()))
            {
                // Update the call status
                try
                {
                    // The null-conditional call and plain concatenation turn a missing status or
                    // AnsweredBy into empty text.
                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + phone_call_LogTable + " SET CallStatus = '" + response.Status?.ToString() + "' , AnsweredBy = '" + response.AnsweredBy + "'  WHERE CallUUID = '" + CallUUID + "';", myConnection);
                }
                catch (System.Exception logex)
                {
                    // A failed log update is only logged; the status is still returned.
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(logex);
                }
            }

            // Twilio's status text in lowercase, such as completed, busy or no-answer.
            status = response.Status.ToString();
            // A completed call needs no more attempts, so its queue row is deleted.
            if (status.Equals("completed"))
            {
                RemoveMessageFromQueueUUID(CallUUID, myConnection);

            }
        }
        catch (ApiException response)
        {
            // Any other API error leaves the row and returns Failed.
            if (response.Code.ToString().Equals("20404"))
            {
                RemoveMessageFromQueueUUID(CallUUID, myConnection);
            }
        }

        // Callers pick the retry action from this text.
        return status;
    }

    /// <summary>
    /// Keeps only the digits and then removes one leading 1. For example, "+1 (555) 010-0199" and
    /// "555.010.0199" both become 5550100199, and an empty string stays empty. A null input throws
    /// ArgumentNullException from Regex.Replace.
    /// </summary>
    public static string FormatPhoneNumber(string phoneNumber)
    {
        // Removes every character that is not a digit.
        String clean = Regex.Replace(phoneNumber, "[^\\d]", "");

        // Only a single leading 1 is removed.
        if (!clean.StartsWith("1"))
        {
            return clean;
        }
        else
        {
            return clean.Substring(1);
        }
    }

    /// <summary>
    /// Returns every queue column for rows that hold the given call SID.
    /// </summary>
    public static DataTable Get_Queued_Message_UUID(string CallUUID, MySqlConnection myConnection)
    {
        // The SID is bound as a parameter.
        return RunSqlQueryWithParameter("SELECT * FROM message_center_queue_v2 WHERE `CallUUID` = @CallUUID;", "@CallUUID", CallUUID, myConnection);
    }

    /// <summary>
    /// Returns the text-message queue rows for one building, joined with their message rows. The
    /// LEFT JOIN keeps queue rows whose message row is missing; those rows come back with an empty
    /// message_ID and are skipped by SendMyTextMessage. Rows with the fewest attempts come first,
    /// then the oldest.
    /// </summary>
    public static DataTable Get_Queued_SMS_Messages(MySqlConnection myConnection, string buildingNumber)
    {
        // This query names the messages table directly instead of going through TableDefinitions.
        return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT q.AutoSequenceID, q.MessageType, q.BuildingNumber, q.FamRefNum, q.ContactName, q.StuRefNum, q.StudentName, q.PhoneNum, q.Email_Address, q.SMS_gateWay, q.ZENRETIXUser, q.CallUUID, q.Attempts, q.SendDateTime, q.LastAttemptTime, q.BaseUrl, q.SendLocation, m.AutoSequenceID as message_ID, m.MessageGroupID, m.MessageToken, m.message, m.recordingUrl, m.SchoolName FROM message_center_queue_v2 q LEFT JOIN MessageCenter_Messages m ON q.message_ID = m.AutoSequenceID  WHERE q.MessageType = '" + MessageTypeText.ToString() + "' AND q.BuildingNumber = '" + buildingNumber + "' ORDER BY Attempts, AutoSequenceID ASC;", myConnection);
    }

    /// <summary>
    /// Returns the email queue rows for one building and, through dt_Messages, the message rows
    /// they refer to, in two queries instead of a join. dt_Messages stays an empty table with no
    /// columns when no rows are queued.
    /// </summary>
    public static DataTable Get_Queued_Email_Messages(MySqlConnection myConnection, string buildingNumber, out DataTable dt_Messages)
    {
        dt_Messages = new DataTable();
        // The queue row's message_ID is selected directly, so it is present even when the message
        // row is missing.
        DataTable dt_Queued_Messages = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT q.AutoSequenceID, q.message_ID, q.MessageType, q.BuildingNumber, q.FamRefNum, q.ContactName, q.StuRefNum, q.StudentName, q.Email_Address, q.ZENRETIXUser, q.Attempts, q.SendDateTime, q.LastAttemptTime, q.BaseUrl, q.SendLocation FROM message_center_queue_v2 q  WHERE q.MessageType = '" + MessageTypeEmail.ToString() + "' AND q.BuildingNumber = '" + buildingNumber + "' ORDER BY Attempts, AutoSequenceID ASC;", myConnection);
        if (dt_Queued_Messages.Rows.Count > 0)
        {
            // ToTable with true returns only distinct message_ID values, so each message is loaded
            // once.
            DataTable distinctMsgIDs = dt_Queued_Messages.DefaultView.ToTable(true, "message_ID");

            string message_ID_value = "";
            string message_ID_list = "";

            foreach (DataRow NewRow in distinctMsgIDs.Rows)
            {
                message_ID_value = NewRow["message_ID"].ToString();
                // Builds a quoted list. For example, ids 7 and 9 give '7','9', before the trailing
                // comma is removed below.
                message_ID_list += "'" + message_ID_value + "',";
            }

            if (message_ID_list.Length > 0)
            {
                // Removes the trailing comma so the IN list is valid.
                message_ID_list = message_ID_list.Remove(message_ID_list.Length - 1, 1);

                string MessageCenter_Email_MessagesTable = TableDefinitions.MessageCenter_Email_MessagesTable;
                string query = "Select m.AutoSequenceID as message_ID, m.MessageGroupID, m.MessageToken, m.Sent_from_email_address, m.Reply_to_email, m.Cc_email_address, m.Bcc_email, m.IsHTML, m.Subject, m.Message_body, m.Email_Attachment1_Name, m.Email_Attachment1, m.Email_Attachment2_Name, m.Email_Attachment2, m.Email_Attachment3_Name, m.Email_Attachment3, m.Email_Attachment4_Name, m.Email_Attachment4, m.SchoolName FROM " + MessageCenter_Email_MessagesTable + " m  WHERE AutoSequenceID IN (" + message_ID_list + ");";

                // Loads body, addresses and attachment blobs for all queued messages at once.
                dt_Messages = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
            }
        }

        // The queue rows keep their order: fewest attempts first, then oldest.
        return dt_Queued_Messages;
    }

    /// <summary>
    /// Combines one queue row with its email message fields into a single row. It copies the queue
    /// row into a new one-row table and adds the message columns. The result belongs to that new
    /// table, so changes to it do not touch the queue table. It returns null when no message row
    /// matches.
    /// </summary>
    public static DataRow MergeEmailMessage(DataRow queued_Message, DataTable dt_messages)
    {
        // Clone copies only the schema; ImportRow on the next line copies the values, including
        // the row state.
        DataTable dtMerge = queued_Message.Table.Clone();
        dtMerge.ImportRow(queued_Message);

        // Matches numerically, for example message_ID = 7, against the alias in the message query.
        string expression = "message_ID = " + queued_Message["message_ID"].ToString(); ;
        DataRow[] results = dt_messages.Select(expression);
        if (results.Length != 0)
        {
            // Columns are added after the import, so the new fields start as database nulls and
            // are filled below.
            dtMerge.Columns.Add(new DataColumn("MessageGroupID", typeof(Int32)));
            dtMerge.Columns.Add(new DataColumn("MessageToken", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Sent_from_email_address", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Reply_to_email", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Cc_email_address", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Bcc_email", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("IsHTML", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Subject", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Message_body", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Email_Attachment1_Name", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Email_Attachment1", typeof(byte[])));
            dtMerge.Columns.Add(new DataColumn("Email_Attachment2_Name", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Email_Attachment2", typeof(byte[])));
            dtMerge.Columns.Add(new DataColumn("Email_Attachment3_Name", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Email_Attachment3", typeof(byte[])));
            dtMerge.Columns.Add(new DataColumn("Email_Attachment4_Name", typeof(String)));
            dtMerge.Columns.Add(new DataColumn("Email_Attachment4", typeof(byte[])));
            dtMerge.Columns.Add(new DataColumn("SchoolName", typeof(String)));

            // Convert.ToInt32 throws when the message row's MessageGroupID is null.
            dtMerge.Rows[0]["MessageGroupID"] = Convert.ToInt32(results[0]["MessageGroupID"]);
            dtMerge.Rows[0]["MessageToken"] = results[0]["MessageToken"].ToString();
            dtMerge.Rows[0]["Sent_from_email_address"] = results[0]["Sent_from_email_address"].ToString();
            dtMerge.Rows[0]["Reply_to_email"] = results[0]["Reply_to_email"].ToString();
            dtMerge.Rows[0]["Cc_email_address"] = results[0]["Cc_email_address"].ToString();
            dtMerge.Rows[0]["Bcc_email"] = results[0]["Bcc_email"].ToString();
            dtMerge.Rows[0]["IsHTML"] = results[0]["IsHTML"].ToString();
            dtMerge.Rows[0]["Subject"] = results[0]["Subject"].ToString();
            dtMerge.Rows[0]["Message_body"] = results[0]["Message_body"].ToString();
            dtMerge.Rows[0]["Email_Attachment1_Name"] = results[0]["Email_Attachment1_Name"].ToString();
            // Blobs are copied as objects, so database nulls stay database nulls and
            // SendMyEmailMessage treats them as no attachment.
            dtMerge.Rows[0]["Email_Attachment1"] = results[0]["Email_Attachment1"];
            dtMerge.Rows[0]["Email_Attachment2_Name"] = results[0]["Email_Attachment2_Name"].ToString();
            dtMerge.Rows[0]["Email_Attachment2"] = results[0]["Email_Attachment2"];
            dtMerge.Rows[0]["Email_Attachment3_Name"] = results[0]["Email_Attachment3_Name"].ToString();
            dtMerge.Rows[0]["Email_Attachment3"] = results[0]["Email_Attachment3"];
            dtMerge.Rows[0]["Email_Attachment4_Name"] = results[0]["Email_Attachment4_Name"].ToString();
            dtMerge.Rows[0]["Email_Attachment4"] = results[0]["Email_Attachment4"];
            dtMerge.Rows[0]["SchoolName"] = results[0]["SchoolName"].ToString();

            // Returns the merged row from the one-row table.
            return dtMerge.Rows[0];

        }
        else
        {
            // Null tells SendTheEmailMessages that no send should happen.
            return null;
        }
    }

    /// <summary>
    /// Returns the queued phone-call rows of all three call types for every building, with each
    /// message's text, recording address and language. Rows with fewer attempts come first.
    /// </summary>
    public static DataTable Get_Queued_Phone_Messages(MySqlConnection myConnection)
    {
        // No building filter is applied, unlike the SMS and email queries.
        return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT q.AutoSequenceID, q.MessageType, q.BuildingNumber, q.FamRefNum, q.ContactName, q.StuRefNum, q.StudentName, q.PhoneNum, q.Email_Address, q.SMS_gateWay, q.ZENRETIXUser, q.CallUUID, q.Attempts, q.SendDateTime, q.LastAttemptTime, q.BaseUrl, q.SendLocation, m.AutoSequenceID as message_ID, m.MessageGroupID, m.MessageToken, m.message, m.recordingUrl, m.SchoolName, m.LanguageCode FROM message_center_queue_v2 q LEFT JOIN MessageCenter_Messages m ON q.message_ID = m.AutoSequenceID  WHERE q.MessageType = '" + MessageTypeTextPhoneCall.ToString() + "' OR q.MessageType = '" + MessageTypeSavedRecordedPhoneCall.ToString() + "' OR q.MessageType = '" + MessageTypeUnsavedRecordedPhoneCall.ToString() + "' ORDER BY Attempts, AutoSequenceID ASC;", myConnection);
    }

    /// <summary>
    /// Processes the phone queue. Each row that is due is claimed in the database, by raising
    /// Attempts and moving lastAttemptTime 30 minutes ahead, and then handed to its own background
    /// thread. The method does not wait for those threads. Each thread opens its own connection
    /// from connection_string, because the loop's connection stays in use here.
    /// </summary>
    public static void SendThePhoneMessages(PhoneSMSSettings PhoneSettings, MySqlConnection myConnection, string connection_string, int client_number)
    {
        // A fresh snapshot of the queue; rows claimed by an earlier pass are held back by their
        // lastAttemptTime.
        DataTable Queued_Messages = Get_Queued_Phone_Messages(myConnection);

        if (Queued_Messages.Rows.Count > 0)
        {
            for (int i = 0; i < Queued_Messages.Rows.Count; i++)
            {
                // Declared inside the loop, so each thread's lambda captures its own row.
                var QueuedMessageRow = Queued_Messages.Rows[i];
                try
                {
                    // client_number selects the quiet-hours window for every row in this pass.
                    if (IsTimeToSend(QueuedMessageRow, myConnection, client_number))
                    {
                        // The claim must update a row; a row removed in the meantime updates none
                        // and is skipped.
                        if (UpdateMessageLastAttemptTime(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), Convert.ToInt16(QueuedMessageRow["Attempts"]) + 1, myConnection))
                        {
                            // change attempts for debugging;
                            QueuedMessageRow["Attempts"] = Convert.ToInt16(QueuedMessageRow["Attempts"]) + 1;
                            // handle message
                            try
                            {
                                // hand each message off to a background thread.
                                new Thread(() =>
                                {
                                    // Exceptions on the worker thread go through WorkerLog.Guard
                                    // rather than the catch below, which only sees failures to
                                    // create or start the thread.
                                    GarlaVik.WorkerLog.Guard("Phone call", () => {
                                        // Works from the in-memory row, whose Attempts has already
                                        // been raised above.
                                        SendMyPhoneMessage(PhoneSettings, QueuedMessageRow, connection_string);
                                    });
                                })
                                { IsBackground = true }.Start();
                            }
                            catch (Exception Loggingex)
                            {
                                // Logs a failure to start the thread; the row has already been
                                // claimed and waits for its next due time.
                                SqlGenericFunctions_thread_safe.LogToSystemEventLog(Loggingex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one row is logged with its database and row, and the loop moves
                    // on to the next row.
                    GarlaVik.WorkerLog.QueueRowError("Phone message queue", myConnection.Database, QueuedMessageRow, ex);
                }
            }
        }
    }

    /// <summary>
    /// Processes the text-message queue building by building on the caller's connection, sending
    /// each due message synchronously. It works out the current school-year database, lists the
    /// schools, loads each school's SMS queue, and applies that school's client number to the
    /// quiet-hours check.
    /// </summary>
    public static void SendTheSMSMessages(PhoneSMSSettings PhoneSettings,  MySqlConnection myConnection)
    {
        string current_school_yearXXYY;
        short current_school_setYear;
        // Fills the current school-year code that selects the per-year tables.
        GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_school_yearXXYY, out current_school_setYear, myConnection);

        // explicitly only uses building zero currently
        string VALDAVIO_dbname = current_school_yearXXYY;

        // Only the row count is used, as a guard that at least one building exists.
        DataTable Buildings = Lic_Specs_thread_safe.GetBuildings(VALDAVIO_dbname, myConnection);

        if (Buildings.Rows.Count > 0)
        {
            short num_schools = 0;
            Lic_Specs_thread_safe.SchoolSpecsData[] Schools = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            // The array allocated on the line above is replaced by this result; num_schools bounds
            // the loop below.
            Schools = Lic_Specs_thread_safe.GetNuggetSpecs(VALDAVIO_dbname, out num_schools, myConnection);
            
            for (int bl_num = 0; bl_num < num_schools; bl_num++)
            {
                DataTable Queued_Messages;
                try
                {
                    // Each school's lic_Number is matched against the queue's BuildingNumber
                    // column.
                    Queued_Messages = Get_Queued_SMS_Messages(myConnection, Schools[bl_num].lic_Number);
                }
                catch (Exception ex)
                {
                    // A failed queue read for one school is logged, and the loop continues with
                    // the next school.
                    GarlaVik.WorkerLog.QueueRowError($"Text message queue (building {Schools[bl_num].lic_Number})", myConnection.Database, "all", ex);
                    continue;
                }

                if ((Queued_Messages.Rows.Count > 0))
                {

                    // Quiet hours follow the school's client number.
                    int lic_ClientNum = Schools[bl_num].lic_ClientNum;
                    for (int i = 0; i < Queued_Messages.Rows.Count; i++)
                    {
                        var QueuedMessageRow = Queued_Messages.Rows[i];
                        try
                        {
                            // Applies the send time, last-attempt and quiet-hours rules.
                            if (IsTimeToSend(QueuedMessageRow, myConnection, lic_ClientNum))
                            {
                                // Claims the row and moves its next allowed attempt 30 minutes
                                // ahead before sending.
                                if (UpdateMessageLastAttemptTime(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), Convert.ToInt16(QueuedMessageRow["Attempts"]) + 1, myConnection))
                                {
                                    // change attempts for debugging;
                                    QueuedMessageRow["Attempts"] = Convert.ToInt16(QueuedMessageRow["Attempts"]) + 1;
                                    // handle message
                                    try
                                    {
                                        // Sent on this thread; SendMyTextMessage removes the row
                                        // after a single send.
                                        SendMySMSMessage(PhoneSettings, QueuedMessageRow, myConnection, current_school_yearXXYY);
                                    }
                                    catch (Exception Loggingex)
                                    {
                                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(Loggingex);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A row failure is logged with the row itself and does not stop the
                            // loop.
                            GarlaVik.WorkerLog.QueueRowError("Text message queue", myConnection.Database, QueuedMessageRow, ex);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Processes the email queue per school in the same way as the SMS worker. Each due row is
    /// merged with its message fields before sending. After every school has been handled,
    /// attachment cleanup runs, limited to once an hour per database.
    /// </summary>
    public static void SendTheEmailMessages(MySqlConnection myConnection)
    {
        string current_school_yearXXYY;
        short current_school_setYear;
        // Fills the current school-year code used for table names.
        GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_school_yearXXYY, out current_school_setYear, myConnection);

        // explicitly only uses building zero currently
        string VALDAVIO_dbname = current_school_yearXXYY;

        // Used only to confirm that buildings exist.
        DataTable Buildings = Lic_Specs_thread_safe.GetBuildings(VALDAVIO_dbname, myConnection);

        if (Buildings.Rows.Count > 0)
        {
            short num_schools = 0;
            Lic_Specs_thread_safe.SchoolSpecsData[] Schools = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            // num_schools bounds the loop below.
            Schools = Lic_Specs_thread_safe.GetNuggetSpecs(VALDAVIO_dbname, out num_schools, myConnection);
            
            for (int bl_num = 0; bl_num < num_schools; bl_num++)
            {
                // Replaced by the out parameter on each read.
                DataTable dt_messages = new DataTable();
                DataTable Queued_Messages;
                try
                {
                    // Loads the queue rows and their message rows together.
                    Queued_Messages = Get_Queued_Email_Messages(myConnection, Schools[bl_num].lic_Number, out dt_messages);
                }
                catch (Exception ex)
                {
                    // A failed read for one school is logged; the next school is tried.
                    GarlaVik.WorkerLog.QueueRowError($"Email message queue (building {Schools[bl_num].lic_Number})", myConnection.Database, "all", ex);
                    continue;
                }

                if ((Queued_Messages.Rows.Count > 0))
                {

                    // The school's client number selects the quiet-hours window.
                    int lic_ClientNum = Schools[bl_num].lic_ClientNum;
                    for (int i = 0; i < Queued_Messages.Rows.Count; i++)
                    {
                        var QueuedMessageRow = Queued_Messages.Rows[i];
                        try
                        {
                            // Uses the email check, which does not poll call status.
                            if (IsTimeToSendEmail(QueuedMessageRow, myConnection, lic_ClientNum))
                            {
                                // Claims the row before sending.
                                if (UpdateMessageLastAttemptTime(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), Convert.ToInt16(QueuedMessageRow["Attempts"]) + 1, myConnection))
                                {
                                    // change attempts for debugging;
                                    QueuedMessageRow["Attempts"] = Convert.ToInt16(QueuedMessageRow["Attempts"]) + 1;

                                    // merge message body and attachment
                                    try
                                    {
                                        // When the message row is missing, the merge returns null
                                        // and nothing is sent. The row then stays queued with its
                                        // raised Attempts, and IsTimeToSendEmail removes it once
                                        // Attempts reaches MaxCallAttempts.
                                        QueuedMessageRow = MergeEmailMessage(QueuedMessageRow, dt_messages);
                                        if (QueuedMessageRow != null)
                                        {
                                            // handle message
                                            SendMyEmailMessage(QueuedMessageRow, myConnection, current_school_yearXXYY);
                                        }
                                    }
                                    catch (Exception Loggingex)
                                    {
                                        // Send errors are logged here and the loop continues.
                                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(Loggingex);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Uses the table row rather than QueuedMessageRow, because that
                            // variable may have been replaced by the merged row or by null.
                            GarlaVik.WorkerLog.QueueRowError("Email message queue", myConnection.Database, Queued_Messages.Rows[i], ex);
                        }
                    }
                }
            }
        }

        // clean up attachments
        try
        {
            // Runs after all schools, and at most once an hour per database.
            RemoveOldAttachments(myConnection);
        }
        catch (Exception ex)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
        }
    }

    // This queries the DB for finished messages and doesn't run very often. It removes old attachments.
    private static readonly ConcurrentDictionary<string, DateTime> lastAttachmentCleanup = new ConcurrentDictionary<string, DateTime>();
    /// <summary>
    /// Clears attachment blobs from email messages that no queue row refers to any more. It runs at
    /// most once an hour per database name, using the in-memory lastAttachmentCleanup map, which
    /// starts empty each time the process starts.
    /// </summary>
    private static void RemoveOldAttachments(MySqlConnection myConnection)
    {
        // Hash by database
        DateTime lastTime;
        // Keyed by database name, so each client database keeps its own schedule.
        if (lastAttachmentCleanup.TryGetValue(myConnection.Database, out lastTime))
        {
            // Less than an hour since the last run, so it returns at once.
            if (lastTime > DateTime.Now.AddHours(-1))
            {
                return;
            }
        }
        // The time is recorded before the query, so a failing cleanup also waits an hour before
        // the next try.
        lastAttachmentCleanup[myConnection.Database] = DateTime.Now;

        string message_center_queue_v2Table = TableDefinitions.message_center_queue_v2Table;
        string MessageCenter_Email_MessagesTable = TableDefinitions.MessageCenter_Email_MessagesTable;
        try {
            // Selects messages that have any non-empty attachment and no queue row still pointing
            // at them.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT e.AutoSequenceID FROM " + MessageCenter_Email_MessagesTable + " e " +
                "WHERE ((LENGTH(e.Email_Attachment1)>0) OR (LENGTH(e.Email_Attachment2)>0) OR (LENGTH(e.Email_Attachment3)>0) OR (LENGTH(e.Email_Attachment4)>0)) " +
                "AND NOT EXISTS (SELECT 1 FROM " + message_center_queue_v2Table + " q WHERE q.Message_ID=e.AutoSequenceID);", myConnection);
            if (dt.Rows.Count > 0)
            {
                // Builds a comma-separated id list, for example 12,15,20.
                string ids = "";
                foreach(DataRow dr in dt.Rows)
                {
                    if (ids.Length > 0)
                    {
                        ids += ",";
                    }
                    ids += dr["AutoSequenceID"].ToString();
                }
                // Only the blobs are set to null; names and bodies stay, and MergeEmailMessage
                // later treats the nulls as no attachment.
                DataAccess_thread_safe.RunNonQueryTransaction(
                    "UPDATE " + MessageCenter_Email_MessagesTable + " " +
                    "SET Email_Attachment1=NULL, Email_Attachment2=NULL, Email_Attachment3=NULL, Email_Attachment4=NULL " +
                    "WHERE AutoSequenceID IN (" + ids + ");", myConnection);
            }
        }
        catch (Exception ex)
        {
            // A cleanup failure is logged and does not affect sending.
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
        }
    }

    /// <summary>
    /// Decides whether an email row is due. It must be past SendDateTime, and lastAttemptTime,
    /// which stores the next allowed attempt time, must be empty or already passed. A row whose
    /// Attempts has reached MaxCallAttempts is removed instead. Listed client numbers also block
    /// sending during their quiet hours.
    /// </summary>
    private static bool IsTimeToSendEmail(DataRow QueuedMessageRow, MySqlConnection myConnection, int client_number)
    {
        DateTime currentTime = DateTime.Now;
        bool IsTimeToSend = false;

        // Convert.ToDateTime throws on an empty or null send time, and the caller's row catch logs
        // it.
        DateTime sendDateTime = Convert.ToDateTime(QueuedMessageRow["SendDateTime"]);
        if (DateTime.Compare(currentTime, sendDateTime) > 0)
        {
            // DataRow column lookup ignores case when names are unique, so this reads the
            // LastAttemptTime column.
            string lastAttemptTime = QueuedMessageRow["lastAttemptTime"].ToString();
            if (lastAttemptTime.Length > 0)
            {
                // The stored time is the next allowed attempt, set 30 minutes ahead when the row
                // was claimed.
                if (DateTime.Compare(currentTime, Convert.ToDateTime(lastAttemptTime)) > 0)
                {
                    IsTimeToSend = true;
                }
            }
            else
            {
                // A row never attempted is due as soon as its send time has passed.
                IsTimeToSend = true;
            }
        }

        // test for MaxCallAttempts && remove it it false
        if (Convert.ToInt16(QueuedMessageRow["Attempts"]) >= MaxCallAttempts && Convert.ToInt16(QueuedMessageRow["MessageType"]) != MessageTypeText)
        {
            // Emails are not type 1, so they are removed here. For example, with MaxCallAttempts
            // at 3, a row claimed three times is deleted on its next check even if it is otherwise
            // due.
            RemoveMessageFromQueue(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), myConnection);
            IsTimeToSend = false;
        }

        // test for time of day restrictions       
        if (IsTimeToSend)
        {
            // some districts have restricted sending hours
            switch (client_number)
            {
                // These client numbers share one quiet-hours window.
                case 388:
                case 1079:
                case 1332:
                case 2912:
                    string restricted_start = "22:00:00";
                    string restricted_end = "05:00:00";

                    // Builds today's date as year-month-day plus the fixed time and parses it with
                    // Convert.ToDateTime under the current culture.
                    DateTime restricted_start_dt = Convert.ToDateTime(DateTime.Now.Date.Year.ToString() + "-" + DateTime.Now.Date.Month.ToString() + "-" + DateTime.Now.Date.Day.ToString() + " " + restricted_start);
                    DateTime restricted_end_dt = Convert.ToDateTime(DateTime.Now.Date.Year.ToString() + "-" + DateTime.Now.Date.Month.ToString() + "-" + DateTime.Now.Date.Day.ToString() + " " + restricted_end);

                    // The window spans midnight, so either test blocks. For example, 23:30 is
                    // after 22:00 and 04:59 is before 05:00, so both are blocked, while 12:00
                    // passes; exactly 22:00:00 or 05:00:00 also passes.
                    if (DateTime.Now < restricted_end_dt || DateTime.Now > restricted_start_dt)
                    {
                        IsTimeToSend = false;
                    }
                    // Other client numbers have no time restriction.
                    break;
                default:
                    //do nothing
                    break;
            }
        }
        
        // False also covers rows just removed for reaching the attempt limit.
        return IsTimeToSend;
    }

    /// <summary>
    /// Decides whether a text or call row is due, using the same send-time, attempt-limit and
    /// quiet-hours rules as the email check. In addition, a row that already carries a call SID is
    /// resent only when Twilio reports the previous call as busy, no-answer, canceled or failed.
    /// </summary>
    private static bool IsTimeToSend(DataRow QueuedMessageRow, MySqlConnection myConnection, int client_number)
    {
        DateTime currentTime = DateTime.Now;
        bool IsTimeToSend = false;

        // Throws on an empty send time; the caller's row catch logs it.
        DateTime sendDateTime = Convert.ToDateTime(QueuedMessageRow["SendDateTime"]);
        if (DateTime.Compare(currentTime, sendDateTime) > 0)
        {
            // Matches the LastAttemptTime column through case-insensitive lookup.
            string lastAttemptTime = QueuedMessageRow["lastAttemptTime"].ToString();
            if (lastAttemptTime.Length > 0)
            {
                if (DateTime.Compare(currentTime, Convert.ToDateTime(lastAttemptTime)) > 0)
                {

                    // A stored SID means an earlier call was placed for this row.
                    string CallUUID = QueuedMessageRow["CallUUID"].ToString().Trim();
                    if (CallUUID.Length > 0)
                    {
                        // Polling Twilio also updates the call log, and deletes the row when the
                        // call completed or the SID is unknown.
                        if (TimeToResendQueuedCall(CallUUID, myConnection))
                        {
                            IsTimeToSend = true;
                        }
                        else
                        {
                            IsTimeToSend = false;
                        }
                    }
                    else
                    {
                        // No SID yet: never dialed, or the previous attempt failed before Twilio
                        // accepted the call.
                        IsTimeToSend = true;
                    }
                }
            }
            else
            {
                // First attempt: due once the send time has passed.
                IsTimeToSend = true;
            }
        }

        // test for MaxCallAttempts && remove it it false
        if (Convert.ToInt16(QueuedMessageRow["Attempts"]) >= MaxCallAttempts && Convert.ToInt16(QueuedMessageRow["MessageType"]) != MessageTypeText)
        {
            // Text messages (type 1) are exempt, so only call rows are removed here when they
            // reach the attempt limit.
            RemoveMessageFromQueue(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), myConnection);
            IsTimeToSend = false;
        }

        // test for time of day restrictions       
        if (IsTimeToSend)
        {
            // some districts have restricted sending hours
            switch (client_number)
            {
                // These client numbers share the same quiet hours as in the email check.
                case 388:
                case 1079:
                case 1332:
                case 2912:
                    string restricted_start = "22:00:00";
                    string restricted_end = "05:00:00";

                    // Today's date at the fixed time, parsed under the current culture.
                    DateTime restricted_start_dt = Convert.ToDateTime(DateTime.Now.Date.Year.ToString() + "-" + DateTime.Now.Date.Month.ToString() + "-" + DateTime.Now.Date.Day.ToString() + " " + restricted_start);
                    DateTime restricted_end_dt = Convert.ToDateTime(DateTime.Now.Date.Year.ToString() + "-" + DateTime.Now.Date.Month.ToString() + "-" + DateTime.Now.Date.Day.ToString() + " " + restricted_end);

                    // Blocks between 22:00 and 05:00, because the window spans midnight.
                    if (DateTime.Now < restricted_end_dt || DateTime.Now > restricted_start_dt)
                    {
                        IsTimeToSend = false;
                    }
                    // Other clients are never restricted.
                    break;
                default:
                    //do nothing
                    break;
            }
        }

        // Callers claim the row only when this is true.
        return IsTimeToSend;
    }

    //used by: IsTimeToSend
    private static bool TimeToResendQueuedCall(string CallUUID, MySqlConnection myConnection)
    {
        // Returns true only for the four retryable call outcomes; completed, in-progress, ringing,
        // queued and Failed (the API-error value) all give false.
        bool IsTimeToResend = false;
        // An empty origStatus forces a log update on every check.
        string status = UpdateCallStatus(CallUUID, "", myConnection);

        switch (status)
        {
            // Busy, no-answer, canceled and failed are the only outcomes that allow another
            // attempt.
            case "busy":
                IsTimeToResend = true;
                break;
            case "no-answer":
                IsTimeToResend = true;
                break;
            case "canceled":
                IsTimeToResend = true;
                break;
            case "failed":
                IsTimeToResend = true;
                break;
            default:
                //do nothing
                break;
        }
        // False keeps the row waiting until a later check.
        return IsTimeToResend;
    }

    /// <summary>
    /// Runs on a background worker thread. It opens its own connection from the given string and
    /// dispatches the row to the text-call, saved-recording or unsaved-recording sender by
    /// MessageType; other types are ignored.
    /// </summary>
    public static void SendMyPhoneMessage(PhoneSMSSettings PhoneSettings, System.Data.DataRow QueuedMessageRow, string connection_string)
    {
        MySqlConnection myConnection = new MySqlConnection(connection_string);

        // The MessageType column selects which sender handles the row.
        if (Convert.ToInt16(QueuedMessageRow["MessageType"]) == MessageTypeTextPhoneCall )
        {
            SendMyTextCall(PhoneSettings, QueuedMessageRow, myConnection);
        }
        else if (Convert.ToInt16(QueuedMessageRow["MessageType"]) == MessageTypeSavedRecordedPhoneCall)
        {
            SendMyRecordedCall(PhoneSettings, QueuedMessageRow, myConnection);
        }
        else if (Convert.ToInt16(QueuedMessageRow["MessageType"]) == MessageTypeUnsavedRecordedPhoneCall)
        {
            SendMyUnsavedRecordedCall(PhoneSettings, QueuedMessageRow, myConnection);
        }
    }

    /// <summary>
    /// Only type 1 rows are sent; other types are ignored.
    /// </summary>
    private static void SendMySMSMessage(PhoneSMSSettings PhoneSettings, DataRow QueuedMessageRow, MySqlConnection myConnection, string current_school_yearXXYY)
    {
        if (Convert.ToInt16(QueuedMessageRow["MessageType"]) == MessageTypeText)
        {
            SendMyTextMessage(PhoneSettings, QueuedMessageRow, myConnection, current_school_yearXXYY);
        }
    }

    /// <summary>
    /// Sends one queued text and then removes the queue row, so each text gets a single attempt
    /// whatever the outcome. A long message is replaced by the school name, the opt-out footer and
    /// a link to the stored message.
    /// </summary>
    private static void SendMyTextMessage(PhoneSMSSettings PhoneSettings, DataRow QueuedMessageRow, MySqlConnection myConnection, string current_school_yearXXYY)
    {
        // A non-numeric building number throws here, before anything is sent.
        int BuildingNumber = Convert.ToInt32(QueuedMessageRow["BuildingNumber"].ToString());
        SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(TableDefinitions.VALDAVIO_AdminInfoTable, current_school_yearXXYY, BuildingNumber);

        // The sending user's name, written to the SMS log.
        string ZENRETIXUserName = QueuedMessageRow["ZENRETIXUser"].ToString();

        string FamRefNum = QueuedMessageRow["FamRefNum"].ToString();
        string ContactName = QueuedMessageRow["ContactName"].ToString();
        string StuRefNum = QueuedMessageRow["StuRefNum"].ToString();
        string StudentName = QueuedMessageRow["StudentName"].ToString();
        // The count already includes the current attempt.
        short Attempts = Convert.ToInt16(QueuedMessageRow["Attempts"]);

        string toPhoneNumber = QueuedMessageRow["PhoneNum"].ToString();
        string sms_Gateway = QueuedMessageRow["SMS_Gateway"].ToString();
        string SendLocation = QueuedMessageRow["SendLocation"].ToString();

        // An empty message_ID means the message row was missing from the join; nothing is sent and
        // the row is left in the queue.
        if (QueuedMessageRow["message_ID"] != null && !string.IsNullOrEmpty(QueuedMessageRow["message_ID"].ToString()))
        {
            int message_ID = Convert.ToInt32(QueuedMessageRow["message_ID"]);
            string messageText = QueuedMessageRow["message"].ToString();
            int MessageGroupID = Convert.ToInt32(QueuedMessageRow["MessageGroupID"]);
            // A 23-character opt-out footer added to every text.
            string SMSMsgClosureText = "\r\nTxt STOP to opt-out\r\n";
            messageText = messageText + SMSMsgClosureText;

            // Only positive message ids are sent and dequeued.
            if (message_ID > 0)
            {
//start track link
                    if (messageText.Length >= longSMSLenCut)
                    {
                        // The token identifies the stored message for the web view link.
                        string MessageToken = QueuedMessageRow["MessageToken"].ToString();

                        // The school name plus the word Message heads the short notice.
                        string schoolName = QueuedMessageRow["SchoolName"].ToString() + " Message ";

                    // The stored AppUrl is preferred, because worker threads have no web request
                    // for GetAppUrl to read.
                    if (PhoneSettings.AppUrl.Length > 0)
                        {
                            // The token is URL-encoded into the SMSMsg path.
                            string appUrl = PhoneSettings.AppUrl + "/ZENRETIX/SMSMsg/" + HttpUtility.UrlEncode(MessageToken);

                            messageText = schoolName + SMSMsgClosureText + appUrl;
                        }
                    else
                        {
                            try
                            {
                                // Falls back to the request host, which exists only inside a web
                                // request.
                                string appUrl = GetAppUrl(myConnection) + "/ZENRETIX/SMSMsg/" + HttpUtility.UrlEncode(MessageToken);

                                messageText = schoolName + SMSMsgClosureText + appUrl;
                            }
                            catch
                            {
                                // Without any base address, the full message with its footer is
                                // sent.
                                messageText = QueuedMessageRow["message"].ToString() + SMSMsgClosureText;
                            }
                        }
                    }
//end track link

                        //Queue Up Single Message
                        SendSMSNoCallBack(PhoneSettings, toPhoneNumber, messageText, FamRefNum, ContactName, StuRefNum, StudentName, ZENRETIXUserName, SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                // Removal follows every send path that returns normally, so failed texts are not
                // retried; an exception that escapes the send skips the removal.
                RemoveMessageFromQueue(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), myConnection);
            }
        }
    }

    /// <summary>
    /// Builds and sends one merged email row, logs Sent or Failed, and removes the queue row. The
    /// From address comes from the building's admin settings when it is valid, otherwise from the
    /// reply-to address. CC and BCC addresses are added only to the Senders_Copy row, so each copy
    /// goes out once per message. Only ApiException is caught; other errors reach the worker loop
    /// and the row stays queued.
    /// </summary>
    private static void SendMyEmailMessage(DataRow QueuedMessageRow, MySqlConnection myConnection, string current_school_yearXXYY)
    {
        try
        {
            // A non-numeric building number throws here.
            int BuildingNumber = Convert.ToInt32(QueuedMessageRow["BuildingNumber"].ToString());
            SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(TableDefinitions.VALDAVIO_AdminInfoTable, current_school_yearXXYY, BuildingNumber);

            string ZENRETIXUserName = QueuedMessageRow["ZENRETIXUser"].ToString();

            string FamRefNum = QueuedMessageRow["FamRefNum"].ToString();
            string ContactName = QueuedMessageRow["ContactName"].ToString();
            string StuRefNum = QueuedMessageRow["StuRefNum"].ToString();
            string StudentName = QueuedMessageRow["StudentName"].ToString();
            short Attempts = Convert.ToInt16(QueuedMessageRow["Attempts"]);
            string SendLocation = QueuedMessageRow["SendLocation"].ToString();

            string Cc_email_address = QueuedMessageRow["Cc_email_address"].ToString();
            string Bcc_email = QueuedMessageRow["Bcc_email"].ToString();
            string Reply_to_email = QueuedMessageRow["Reply_to_email"].ToString();
            string Subject = QueuedMessageRow["Subject"].ToString();
            string Message_body = QueuedMessageRow["Message_body"].ToString();
            // Can hold several addresses separated by semicolons; they are split below.
            string toEmailAddress = QueuedMessageRow["Email_Address"].ToString();
            string Email_Attachment1_Name = QueuedMessageRow["Email_Attachment1_Name"].ToString();
            // An empty array stands in for an attachment that was cleared by the cleanup or never
            // set.
            byte[] Email_Attachment1 = new byte[0]; 
            if (QueuedMessageRow["Email_Attachment1"] != DBNull.Value) { 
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
            // Only the text 0 turns HTML off; any other value, including empty, sends HTML.
            bool IsHTML = true; if (QueuedMessageRow["IsHTML"].ToString() == "0")
            {
                IsHTML = false;
            }

            // The year is built by putting 20 in front of the first two characters of the
            // school-year code.
            int BaseYear = Convert.ToInt16("20" + current_school_yearXXYY.Substring(0, 2));
            string CurentYear = BaseYear.ToString() + "-" + (BaseYear + 1).ToString();

            // Building 0's admin table supplies the mail configuration used by
            // SendEmailByBuildingYear.
            int building_number = 0;
            string valdavio_sysinfo_AdminInfo_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(TableDefinitions.VALDAVIO_AdminInfoTable, current_school_yearXXYY, building_number);

            CalneRex.MessageCenter.SentMessageClass SentMessage = new CalneRex.MessageCenter.SentMessageClass();
            // The row's own building supplies the sender address.
            string valdavio_adminfo_Table_specific = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(TableDefinitions.VALDAVIO_AdminInfoTable, current_school_yearXXYY, Convert.ToInt32(BuildingNumber));

            // Reads the first admin row; an empty admin table throws here.
            string dbReplyTo = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlertCheckDateGrade , AlertCheckDateAttendance , AlertCheckDateMissingScores , IsTeacherEmailAddress , AlertReplyToEmailAddress , SendFromEmailAddress , SchoolPeriods FROM " + valdavio_adminfo_Table_specific + ";", myConnection).Rows[0]["SendFromEmailAddress"].ToString();
            // An invalid stored sender address falls back to the message's reply-to address.
            if(!GalmeNia.Common_thread_safe.IsValidEmailAddress(dbReplyTo))
            {
                dbReplyTo = Reply_to_email;
            }

            MailMessage msg = new MailMessage();

            // The display name comes from a helper keyed by building number.
            msg.From = new MailAddress(dbReplyTo, GalmeNia.Common_thread_safe.GetSenderDisplayName(Convert.ToInt16( BuildingNumber), myConnection));
            msg.ReplyToList.Add(Reply_to_email);
            msg.Subject = Subject;
            msg.Body = Message_body;
            msg.IsBodyHtml = IsHTML;
            msg.Priority = MailPriority.Normal;
            // Only the sender's own copy row carries CC and BCC, so recipients do not receive
            // repeated copies.
            if (ContactName.Equals("Senders_Copy"))
            {
                if (Cc_email_address != "")
                {
                    // CC addresses are split on commas, and each address that passes validation is
                    // added.
                    foreach (var str in Cc_email_address.Split(','))
                    {
                        var recipient = str.ToString();
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(recipient.Trim()))
                        {
                            msg.CC.Add(recipient);
                        }
                    }
                }
                if (Bcc_email != "")
                {
                    // BCC addresses use the same comma split and validation.
                    foreach (var str in Bcc_email.Split(','))
                    {
                        var recipient = str.ToString();
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(recipient.Trim()))
                        {
                            msg.Bcc.Add(recipient);
                        }
                    }
                }
            }

            float FileSizeTotal = 0;

            // set attachment 1
            if (Email_Attachment1 != null)
            {
                if (Email_Attachment1.Length > 0)
                {
                    FileSizeTotal = FileSizeTotal + Email_Attachment1.Length;

                    // Used when the stored name is missing or empty.
                    string attachment1_filename = "Attachment1.jpg";
                    if (Email_Attachment1_Name != null)
                    {
                        if (Email_Attachment1_Name.Length > 0)
                        {
                            attachment1_filename = Email_Attachment1_Name;
                        }
                    }
                    // The attachment streams the stored bytes under the chosen file name.
                    Attachment attachment1 = new Attachment(new MemoryStream(Email_Attachment1), attachment1_filename);
                    msg.Attachments.Add(attachment1);
                }
            }

            // set attachment 2
            if (Email_Attachment2 != null)
            {
                if (Email_Attachment2.Length > 0)
                {
                    FileSizeTotal = FileSizeTotal + Email_Attachment2.Length;

                    // Default name for the second slot.
                    string attachment2_filename = "Attachment2.jpg";
                    if (Email_Attachment2_Name != null)
                    {
                        if (Email_Attachment2_Name.Length > 0)
                        {
                            attachment2_filename = Email_Attachment2_Name;
                        }
                    }
                    Attachment attachment2 = new Attachment(new MemoryStream(Email_Attachment2), attachment2_filename);
                    msg.Attachments.Add(attachment2);
                }
            }

            // set attachment 3
            if (Email_Attachment3 != null)
            {
                if (Email_Attachment3.Length > 0)
                {
                    FileSizeTotal = FileSizeTotal + Email_Attachment3.Length;

                    // Default name for the third slot.
                    string attachment3_filename = "Attachment3.jpg";
                    if (Email_Attachment3_Name != null)
                    {
                        if (Email_Attachment3_Name.Length > 0)
                        {
                            attachment3_filename = Email_Attachment3_Name;
                        }
                    }
                    Attachment attachment3 = new Attachment(new MemoryStream(Email_Attachment3), attachment3_filename);
                    msg.Attachments.Add(attachment3);
                }
            }

            // set attachment 4
            if (Email_Attachment4 != null)
            {
                if (Email_Attachment4.Length > 0)
                {
                    FileSizeTotal = FileSizeTotal + Email_Attachment4.Length;

                    // Default name for the fourth slot.
                    string attachment4_filename = "Attachment4.jpg";
                    if (Email_Attachment4_Name != null)
                    {
                        if (Email_Attachment4_Name.Length > 0)
                        {
                            attachment4_filename = Email_Attachment4_Name;
                        }
                    }
                    Attachment attachment4 = new Attachment(new MemoryStream(Email_Attachment4), attachment4_filename);
                    msg.Attachments.Add(attachment4);
                }
            }

            string emailProcessingMessage = "";

            // A row without a message id is neither sent nor removed.
            if (QueuedMessageRow["message_ID"] != null && !string.IsNullOrEmpty(QueuedMessageRow["message_ID"].ToString()))
            {
                        msg.To.Clear();
                        // Empty parts are skipped, and invalid addresses are left out of the To
                        // list.
                        foreach (var str in toEmailAddress.Split(new string[] { ";" } , StringSplitOptions.RemoveEmptyEntries))
                        {
                            var recipient = str.ToString();
                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(recipient))
                            {
                                msg.To.Add(recipient);
                            }
                        }

                        int message_ID = Convert.ToInt32(QueuedMessageRow["message_ID"]);
                        int MessageGroupID = Convert.ToInt32(QueuedMessageRow["MessageGroupID"]);
                        // The send result picks between the Sent and Failed log status.
                        if (GalmeNia.Common_thread_safe.SendEmailByBuildingYear(msg, valdavio_sysinfo_AdminInfo_table, current_school_yearXXYY, building_number, myConnection, out emailProcessingMessage))
                        {
                            // The log keeps the raw address list from the queue row.
                            InsertIntoEmailLog(FamRefNum, ContactName, StuRefNum, StudentName, toEmailAddress, ZENRETIXUserName, "Sent", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                        }
                        else
                        {
                            InsertIntoEmailLog(FamRefNum, ContactName, StuRefNum, StudentName, toEmailAddress, ZENRETIXUserName, "Failed", SendLocation, message_ID, MessageGroupID, Attempts, myConnection);
                        }
                // The row is removed after either outcome, so emails get one send attempt once
                // they reach this point.
                RemoveMessageFromQueue(Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]), myConnection);
            }
        }
        catch (ApiException response)
        {
              // Only Twilio API exceptions are logged here; mail and database errors propagate to
              // the worker loop.
              SqlGenericFunctions_thread_safe.LogToSystemEventLog(response);
        }
    }

  
    /// <summary>
    /// Places a text-to-speech call for a queued row. When no TextToVoiceTwiMLBin is configured,
    /// the app's SpeakText endpoint supplies the speech; otherwise the TwiML bin path is used. The
    /// row is skipped when its message row is missing.
    /// </summary>
    private static void SendMyTextCall(PhoneSMSSettings PhoneSettings, DataRow QueuedMessageRow, MySqlConnection myConnection)
    {
        string ZENRETIXUserName = QueuedMessageRow["ZENRETIXUser"].ToString();
        uint AutoSequenceID = Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]);

        string FamRefNum = QueuedMessageRow["FamRefNum"].ToString();
        string ContactName = QueuedMessageRow["ContactName"].ToString();
        string StuRefNum = QueuedMessageRow["StuRefNum"].ToString();
        string StudentName = QueuedMessageRow["StudentName"].ToString();
        string SendLocation = QueuedMessageRow["SendLocation"].ToString();

        short Attempts = Convert.ToInt16(QueuedMessageRow["Attempts"]);

        string toPhoneNumber = QueuedMessageRow["PhoneNum"].ToString();
        string BuildingNumber = QueuedMessageRow["BuildingNumber"].ToString();
        // Comes from the joined message row and chooses the speech language.
        string LanguageCode = QueuedMessageRow["LanguageCode"].ToString();
        // The base address stored at queue time, which lets worker threads build callbacks without
        // a web request.
        string urlApp = QueuedMessageRow["BaseUrl"].ToString();

        if (QueuedMessageRow["message_ID"] != null && !string.IsNullOrEmpty(QueuedMessageRow["message_ID"].ToString()))
        {
            int message_ID = Convert.ToInt32(QueuedMessageRow["message_ID"]);
            int MessageGroupID = Convert.ToInt32(QueuedMessageRow["MessageGroupID"]);
            string messageText = QueuedMessageRow["message"].ToString();
            // The text is URL-encoded; the language code is appended as it is.
            string Action_url = urlApp + "/ZENRETIX/PhoneWebService.asmx/SpeakText?CallText=" + HttpUtility.UrlEncode(messageText) + "&LanguageCode=" + LanguageCode;

            // An empty bin setting selects the app-hosted speech endpoint.
            if (string.IsNullOrEmpty(PhoneSettings.TextToVoiceTwiMLBin) )
            {
                SpeakCallFromQueue(PhoneSettings, AutoSequenceID, toPhoneNumber, messageText, FamRefNum, ContactName, StuRefNum, StudentName, ZENRETIXUserName, urlApp, Action_url, SendLocation, BuildingNumber, message_ID, MessageGroupID, Attempts, myConnection);
            }
            else
            {
                SpeakCallFromTwiMLQueue(PhoneSettings, AutoSequenceID, toPhoneNumber, messageText, FamRefNum, ContactName, StuRefNum, StudentName, ZENRETIXUserName, urlApp, SendLocation, BuildingNumber, message_ID, MessageGroupID, Attempts, myConnection);
            }
        }
    }

    /// <summary>
    /// Places a call that plays a recording not saved to the library, through the app page or the
    /// recording TwiML bin. This matches the saved-recording sender below.
    /// </summary>
    private static void SendMyUnsavedRecordedCall(PhoneSMSSettings PhoneSettings, DataRow QueuedMessageRow, MySqlConnection myConnection)
    {
        string ZENRETIXUserName = QueuedMessageRow["ZENRETIXUser"].ToString();
        uint AutoSequenceID = Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]);

        string FamRefNum = QueuedMessageRow["FamRefNum"].ToString();
        string ContactName = QueuedMessageRow["ContactName"].ToString();
        string StuRefNum = QueuedMessageRow["StuRefNum"].ToString();
        string StudentName = QueuedMessageRow["StudentName"].ToString();
        string BuildingNumber = QueuedMessageRow["BuildingNumber"].ToString();
        short Attempts = Convert.ToInt16(QueuedMessageRow["Attempts"]);

        string toPhoneNumber = QueuedMessageRow["PhoneNum"].ToString();
        string SendLocation = QueuedMessageRow["SendLocation"].ToString();
        // The stored base address for callbacks.
        string urlApp = QueuedMessageRow["BaseUrl"].ToString();

        if (QueuedMessageRow["message_ID"] != null && !string.IsNullOrEmpty(QueuedMessageRow["message_ID"].ToString()))
        {
            int message_ID = Convert.ToInt32(QueuedMessageRow["message_ID"]);
            int MessageGroupID = Convert.ToInt32(QueuedMessageRow["MessageGroupID"]);
            string recordingUrl = QueuedMessageRow["recordingUrl"].ToString();
            // The recording address is appended without URL encoding.
            string Action_url = urlApp + "/ZENRETIX/PhoneWebService.asmx/PlayRecordUrl?RecordUrl=" + recordingUrl;

            // Without a recording bin, the app's PlayRecordUrl page supplies the call
            // instructions.
            if (string.IsNullOrEmpty(PhoneSettings.RecordingTwiMLBin))
            {
                MakeCallFromQueue(PhoneSettings, AutoSequenceID, toPhoneNumber, recordingUrl, FamRefNum, ContactName, StuRefNum, StudentName, ZENRETIXUserName, urlApp, Action_url, SendLocation, BuildingNumber, message_ID, MessageGroupID, Attempts, myConnection);
            }
            else
            {
               // With a bin, the recording address is URL-encoded into the bin query instead.
               MakeCallFromTwiMLQueue(PhoneSettings, AutoSequenceID, toPhoneNumber, recordingUrl, FamRefNum, ContactName, StuRefNum, StudentName, ZENRETIXUserName, urlApp, recordingUrl, SendLocation, BuildingNumber, message_ID, MessageGroupID, Attempts, myConnection);
            }
        }
    }

    /// <summary>
    /// Places a call that plays a saved recording; the flow is the same as for unsaved recordings.
    /// </summary>
    private static void SendMyRecordedCall(PhoneSMSSettings PhoneSettings, DataRow QueuedMessageRow, MySqlConnection myConnection)
    {
        string ZENRETIXUserName = QueuedMessageRow["ZENRETIXUser"].ToString();
        uint AutoSequenceID = Convert.ToUInt32(QueuedMessageRow["AutoSequenceID"]);

        string FamRefNum = QueuedMessageRow["FamRefNum"].ToString();
        string ContactName = QueuedMessageRow["ContactName"].ToString();
        string StuRefNum = QueuedMessageRow["StuRefNum"].ToString();
        string StudentName = QueuedMessageRow["StudentName"].ToString();
        short Attempts = Convert.ToInt16(QueuedMessageRow["Attempts"]);

        string toPhoneNumber = QueuedMessageRow["PhoneNum"].ToString();
        string SendLocation = QueuedMessageRow["SendLocation"].ToString();
        string BuildingNumber = QueuedMessageRow["BuildingNumber"].ToString();
        string urlApp = QueuedMessageRow["BaseUrl"].ToString();

        // A missing message row means no call is placed.
        if (QueuedMessageRow["message_ID"] != null && !string.IsNullOrEmpty(QueuedMessageRow["message_ID"].ToString()))
        {
            int message_ID = Convert.ToInt32(QueuedMessageRow["message_ID"]);
            int MessageGroupID = Convert.ToInt32(QueuedMessageRow["MessageGroupID"]);
            string recordingUrl = QueuedMessageRow["recordingUrl"].ToString();
            // Same PlayRecordUrl page as for unsaved recordings.
            string Action_url = urlApp + "/ZENRETIX/PhoneWebService.asmx/PlayRecordUrl?RecordUrl=" + recordingUrl;

            // The recording bin setting decides the call path.
            if (string.IsNullOrEmpty(PhoneSettings.RecordingTwiMLBin))
            {
                MakeCallFromQueue(PhoneSettings, AutoSequenceID, toPhoneNumber, recordingUrl, FamRefNum, ContactName, StuRefNum, StudentName, ZENRETIXUserName, urlApp, Action_url, SendLocation, BuildingNumber, message_ID, MessageGroupID, Attempts, myConnection);
            }
            else
            {
                MakeCallFromTwiMLQueue(PhoneSettings, AutoSequenceID, toPhoneNumber, recordingUrl, FamRefNum, ContactName, StuRefNum, StudentName, ZENRETIXUserName, urlApp, recordingUrl, SendLocation, BuildingNumber, message_ID, MessageGroupID, Attempts, myConnection);
            }
        }
    }

    /// <summary>
    /// Stores Twilio's call SID on the queue row; IsTimeToSend polls the call through it before any
    /// resend.
    /// </summary>
    static void UpdateCallUUIDInQueue(uint AutoSequenceID, string CallUUID, MySqlConnection myConnection)
    {
        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE message_center_queue_v2 SET CallUUID='" + CallUUID + "' WHERE AutoSequenceID='" + AutoSequenceID.ToString() + "'", myConnection);
    }

    /// <summary>
    /// Deletes every queue row that holds the given call SID, which is bound as a parameter.
    /// </summary>
    public static void RemoveMessageFromQueueUUID(string CallUUID, MySqlConnection myConnection)
    {
        MySqlCommand deleteCMD = new MySqlCommand();
        deleteCMD.CommandText = "DELETE FROM message_center_queue_v2 WHERE (`CallUUID` = @CallUUID);";
        deleteCMD.Parameters.AddWithValue("@CallUUID", CallUUID);
        DataAccess_thread_safe.SendMySQLCommand(deleteCMD, myConnection);
    }

    /// <summary>
    /// Deletes one queue row by its key, ending all further attempts for it.
    /// </summary>
    static void RemoveMessageFromQueue(uint messageToRemove, MySqlConnection myConnection)
    {
        DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM message_center_queue_v2 WHERE AutoSequenceID = " + messageToRemove.ToString() + ";", myConnection);
    }

    /// <summary>
    /// Pushes the next allowed attempt 10 minutes ahead for rows holding this SID. DateTime.Now is
    /// local time, and H formats the hour without a leading zero, for example 9:05:00.
    /// </summary>
    public static void UpdateMessageLastAttemptTimeByCallUUID(string CallUUID, MySqlConnection myConnection)
    {
        DateTime utcTime = DateTime.Now;
        utcTime = utcTime.AddMinutes(10);
        // The text form is written straight into the SQL.
        string newMySQLDateTime = utcTime.ToString("yyyy-MM-dd H:mm:ss");

        MySqlCommand updateCMD = new MySqlCommand();
        updateCMD.CommandText = "UPDATE message_center_queue_v2 SET lastAttemptTime='" + newMySQLDateTime + "' WHERE (`CallUUID` = @CallUUID);";
        updateCMD.Parameters.AddWithValue("@CallUUID", CallUUID);
        // The SID is bound as a parameter, while the time is embedded in the statement text.
        DataAccess_thread_safe.SendMySQLCommand(updateCMD, myConnection);
    }

    /// <summary>
    /// Claims a row before sending by storing the new Attempts value and a next allowed attempt 30
    /// minutes ahead in local time. It returns true only when a row was updated, so a row deleted
    /// in the meantime is skipped.
    /// </summary>
    static bool UpdateMessageLastAttemptTime(uint messageToUpdate, int Attempts, MySqlConnection myConnection)
    {
        bool success = false;

        DateTime utcTime = DateTime.Now;
        utcTime = utcTime.AddMinutes(30);
        string newMySQLDateTime = utcTime.ToString("yyyy-MM-dd H:mm:ss");

        // The workers pass the current Attempts plus one.
        if (DataAccess_thread_safe.RunNonQueryTransaction("UPDATE message_center_queue_v2 SET lastAttemptTime='" + newMySQLDateTime + "', Attempts=" + Attempts.ToString() + " WHERE AutoSequenceID = " + messageToUpdate.ToString() + ";", myConnection) > 0)
        {
            success = true;
        }
        return success;
    }

    /// <summary>
    /// Undoes a claim after Twilio rate-limiting. It lowers Attempts by one and allows a retry
    /// after one minute. For example, a row claimed from 0 to 1 attempts returns to 0 and is due
    /// again a minute later.
    /// </summary>
    static void ResetMessageLastAttemptTimeAndAttempt(uint AutoSequenceID, MySqlConnection myConnection)
    {
        DateTime utcTime = DateTime.Now;
        utcTime = utcTime.AddMinutes(1);
        string newMySQLDateTime = utcTime.ToString("yyyy-MM-dd H:mm:ss");

        // The decrement happens in SQL, so it applies to the stored value rather than the copy in
        // memory.
        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE message_center_queue_v2 SET lastAttemptTime='" + newMySQLDateTime + "', Attempts=Attempts-1 WHERE AutoSequenceID = " + AutoSequenceID.ToString() + ";", myConnection);
    }

    /// <summary>
    /// Queues an unsaved-recording call (type 4) for one recipient. Empty name and reference fields
    /// are stored as nulls; non-empty ones are quoted and trimmed to length. new_Msg_id is used as
    /// both message_ID and MessageGroupID. The base address is read from the current web request,
    /// so this must run inside one.
    /// </summary>
    public static bool SendRecordedCallsToQueueRecordingURL(string phoneNumber, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string current_building, string ZENRETIXUserName, string SendTime, string SendLocation, int new_Msg_id, MySqlConnection myConnection)
    {
        int Msg_id = new_Msg_id;
        // Needs HttpContext, with settings read over the given connection.
        string urlApp = GetAppUrl(myConnection);

        // Twilio requires the format to be '+1800xxxyyyy'
        if (FamRefNum == "")
        {
            // The text NULL is turned into a database null by QuotedLiteralValue during the
            // insert.
            FamRefNum = "NULL";
        }
        else
        {
            // The quotes are stripped again before binding, so the column stores the bare value.
            FamRefNum = "'" + FamRefNum + "'";
        }
        if (ContactName == "")
        {
            ContactName = "NULL";
        }
        else
        {
            // Cut to 100 characters before cleaning.
            ContactName = GalmeNia.Common_thread_safe.StringCleaner(ContactName.Substring(0, Math.Min(ContactName.Length, 100)));
            ContactName = "'" + ContactName + "'";
        }
        if (StuRefNum == "")
        {
            StuRefNum = "NULL";
        }
        else
        {
            StuRefNum = "'" + StuRefNum + "'";
        }
        if (StudentName == "")
        {
            StudentName = "NULL";
        }
        else
        {
            // Student names get the same 100-character limit.
            StudentName = GalmeNia.Common_thread_safe.StringCleaner(StudentName.Substring(0, Math.Min(StudentName.Length, 100)));
            StudentName = "'" + StudentName + "'";
        }
        // The user name is limited to 45 characters and the send location to 55.
        ZENRETIXUserName = GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
        SendLocation = GalmeNia.Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));


        // Type 4, the same id for message and group, and no SMS gateway.
        if (InsertMessageIntoMessageQueue(MessageTypeUnsavedRecordedPhoneCall, current_building, FamRefNum, ContactName, StuRefNum, StudentName, "", phoneNumber, ZENRETIXUserName, new_Msg_id, Msg_id, SendTime, urlApp, SendLocation, myConnection) > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Convenience overload for a saved-recording call.
    /// </summary>
    public static bool SendRecordedCallsToQueue(string phoneNumber, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string current_building, string ZENRETIXUserName, string SendTime, string SendLocation, int new_Msg_id)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return SendRecordedCallsToQueue(phoneNumber, FamRefNum, ContactName, StuRefNum, StudentName, current_building, ZENRETIXUserName, SendTime, SendLocation, new_Msg_id, myConnection);
    }
    /// <summary>
    /// Queues a saved-recording call (type 3) with the same field rules as the unsaved version.
    /// </summary>
    public static bool SendRecordedCallsToQueue(string phoneNumber, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string current_building, string ZENRETIXUserName, string SendTime, string SendLocation, int new_Msg_id, MySqlConnection myConnection)
    {
        int Msg_id = new_Msg_id;
        // This overload reads settings over a new connection inside GetAppUrl and needs a web
        // request.
        string urlApp = GetAppUrl();
        // Twilio requires the format to be '+1800xxxyyyy'
        if (FamRefNum == "")
        {
            // Becomes a database null on insert.
            FamRefNum = "NULL";
        }
        else
        {
            FamRefNum = "'" + FamRefNum + "'";
        }
        if (ContactName == "")
        {
            ContactName = "NULL";
        }
        else
        {
            // 100-character limit, then cleaning.
            ContactName = GalmeNia.Common_thread_safe.StringCleaner(ContactName.Substring(0, Math.Min(ContactName.Length, 100)));
            ContactName = "'" + ContactName + "'";
        }
        if (StuRefNum == "")
        {
            StuRefNum = "NULL";
        }
        else
        {
            StuRefNum = "'" + StuRefNum + "'";
        }
        if (StudentName == "")
        {
            StudentName = "NULL";
        }
        else
        {
            StudentName = GalmeNia.Common_thread_safe.StringCleaner(StudentName.Substring(0, Math.Min(StudentName.Length, 100)));
            StudentName = "'" + StudentName + "'";
        }
        // 45 characters for the user name, 55 for the location.
        ZENRETIXUserName = GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
        SendLocation = GalmeNia.Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

        // Type 3, with the message id reused as the group id.
        if (InsertMessageIntoMessageQueue(MessageTypeSavedRecordedPhoneCall, current_building, FamRefNum, ContactName, StuRefNum, StudentName, "", phoneNumber, ZENRETIXUserName, new_Msg_id, Msg_id, SendTime, urlApp, SendLocation, myConnection) > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Convenience overload for a text-to-speech call.
    /// </summary>
    public static bool SendTextCallsToQueue(string phoneNumber, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string current_building, string ZENRETIXUserName, string SendTime, string SendLocation, int Msg_id, int MessageGroupID)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return SendTextCallsToQueue(phoneNumber, FamRefNum, ContactName, StuRefNum, StudentName, current_building, ZENRETIXUserName, SendTime, SendLocation, Msg_id, MessageGroupID, myConnection);
    }
    /// <summary>
    /// Queues a text-to-speech call (type 2). The stored AppUrl is preferred, then the request
    /// host; when neither is available the method returns false and queues nothing, because the
    /// call callbacks need a base address.
    /// </summary>
    public static bool SendTextCallsToQueue(string phoneNumber, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string current_building, string ZENRETIXUserName, string SendTime, string SendLocation, int Msg_id, int MessageGroupID, MySqlConnection myConnection)
    {
        // Settings are read over the given connection.
        PhoneSMSSettings PhoneSettings = LoadSettings(myConnection);
        string urlApp = "";
        if (PhoneSettings.AppUrl.Length > 0)
        {
            urlApp = PhoneSettings.AppUrl;
        }
        else
        {
            try
            {
                // Throws outside a web request; the catch leaves the address empty.
                urlApp = GetAppUrl(myConnection);
            }
            catch
            {
                urlApp = "";
            }
        }

        // Without a base address the row is never queued.
        if(urlApp.Length > 0)
        {
            // Twilio requires the format to be '+1800xxxyyyy'
            if (FamRefNum == "")
            {
                // NULL marks an empty field for QuotedLiteralValue.
                FamRefNum = "NULL";
            }
            else
            {
                FamRefNum = "'" + FamRefNum + "'";
            }
            if (ContactName == "")
            {
                ContactName = "NULL";
            }
            else
            {
                // Names are trimmed to 100 characters and cleaned.
                ContactName = GalmeNia.Common_thread_safe.StringCleaner(ContactName.Substring(0, Math.Min(ContactName.Length, 100)));
                ContactName = "'" + ContactName + "'";
            }
            if (StuRefNum == "")
            {
                StuRefNum = "NULL";
            }
            else
            {
                StuRefNum = "'" + StuRefNum + "'";
            }
            if (StudentName == "")
            {
                StudentName = "NULL";
            }
            else
            {
                StudentName = GalmeNia.Common_thread_safe.StringCleaner(StudentName.Substring(0, Math.Min(StudentName.Length, 100)));
                StudentName = "'" + StudentName + "'";
            }
            // User and location limits of 45 and 55 characters.
            ZENRETIXUserName = GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
            SendLocation = GalmeNia.Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

            // The base address is stored on the row so worker threads can build callbacks.
            if (InsertMessageIntoMessageQueue(MessageTypeTextPhoneCall, current_building, FamRefNum, ContactName, StuRefNum, StudentName, "", phoneNumber, ZENRETIXUserName, Msg_id, MessageGroupID, SendTime, urlApp, SendLocation, myConnection) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            // Reported as not queued.
            return false;
        }
    }

    /// <summary>
    /// Convenience overload for queueing a text message.
    /// </summary>
    public static bool SendTextToQueue(string phoneNumber, string sms_Gateway, string sms_message, string current_building, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string ZENRETIXUserName, string SendTime, string SendLocation, int Msg_id, int MessageGroupID)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return SendTextToQueue(phoneNumber, sms_Gateway, sms_message, current_building, FamRefNum, ContactName, StuRefNum, StudentName, ZENRETIXUserName, SendTime, SendLocation, Msg_id, MessageGroupID, myConnection);
    }
    /// <summary>
    /// Queues a text message (type 1) with the SMS gateway and number. The message text itself is
    /// not stored on the queue row; the SMS worker reads it from the message row through
    /// message_ID.
    /// </summary>
    public static bool SendTextToQueue(string phoneNumber, string sms_Gateway, string sms_message, string current_building, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string ZENRETIXUserName, string SendTime, string SendLocation, int Msg_id, int MessageGroupID, MySqlConnection myConnection)
    {
        // Twilio requires the format to be '+1800xxxyyyy'
        if (FamRefNum == "")
        {
            // Empty references become the text NULL, which is stored as a database null.
            FamRefNum = "NULL";
        }
        else
        {
            FamRefNum = "'" + FamRefNum + "'";
        }
        if (ContactName == "")
        {
            ContactName = "NULL";
        }
        else
        {
            // Trimmed to 100 characters, cleaned, then quoted.
            ContactName = GalmeNia.Common_thread_safe.StringCleaner(ContactName.Substring(0, Math.Min(ContactName.Length, 100)));
            ContactName = "'" + ContactName + "'";
        }
        if (StuRefNum == "")
        {
            StuRefNum = "NULL";
        }
        else
        {
            StuRefNum = "'" + StuRefNum + "'";
        }
        if (StudentName == "")
        {
            StudentName = "NULL";
        }
        else
        {
            StudentName = GalmeNia.Common_thread_safe.StringCleaner(StudentName.Substring(0, Math.Min(StudentName.Length, 100)));
            StudentName = "'" + StudentName + "'";
        }
        // 45-character limit for the user name.
        ZENRETIXUserName = GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
        sms_message = GalmeNia.Common_thread_safe.StringCleaner(sms_message.Substring(0, Math.Min(sms_message.Length, 1001)));
        SendLocation = GalmeNia.Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

        // No base address is stored for texts; SendMyTextMessage uses the stored AppUrl or the
        // request host when it builds links.
        if (InsertMessageIntoMessageQueue(MessageTypeText, current_building, FamRefNum, ContactName, StuRefNum, StudentName, sms_Gateway, phoneNumber, ZENRETIXUserName, Msg_id, MessageGroupID, SendTime, "", SendLocation, myConnection) > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Writes one SMS log row. Empty SID, name and reference fields become SQL NULL; others are
    /// quoted into the statement text. Any exception is caught and logged, so a logging failure
    /// never interrupts sending.
    /// </summary>
    public static void InsertIntoSMSLog(string message_Sid, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string toPhoneNumber, string ZENRETIXUserName, string Status, string SendLocation, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
    {
        string phone_sms_logTable = TableDefinitions.phone_sms_logTable;
        try
        {
            if (message_Sid == "")
            {
                // The bare word becomes SQL NULL in the VALUES list.
                message_Sid = "NULL";
            }
            else
            {
                message_Sid = "'" + message_Sid + "'";
            }
            if (FamRefNum == "")
            {
                FamRefNum = "NULL";
            }
            else
            {
                FamRefNum = "'" + FamRefNum + "'";
            }
            if (ContactName == "")
            {
                ContactName = "NULL";
            }
            else
            {
                // Names are limited to 100 characters before cleaning and quoting.
                ContactName = GalmeNia.Common_thread_safe.StringCleaner(ContactName.Substring(0, Math.Min(ContactName.Length, 100)));
                ContactName = "'" + ContactName + "'";
            }
            if (StuRefNum == "")
            {
                StuRefNum = "NULL";
            }
            else
            {
                StuRefNum = "'" + StuRefNum + "'";
            }
            if (StudentName == "")
            {
                StudentName = "NULL";
            }
            else
            {
                StudentName = GalmeNia.Common_thread_safe.StringCleaner(StudentName.Substring(0, Math.Min(StudentName.Length, 100)));
                StudentName = "'" + StudentName + "'";
            }
            // Status text, including error messages, is limited to 250 characters.
            Status = GalmeNia.Common_thread_safe.StringCleaner(Status.Substring(0, Math.Min(Status.Length, 250)));

            // Both time columns are set to the database server's current time.
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + phone_sms_logTable + " (message_uuid,FamRefNum,FamName,StuRefNum,StuName,ToNumber,ZENRETIXUser,SMSStatus,SendLocation,message_ID,MessageGroupID,Attempts,StartDateTime,UpDateDate) VALUES ( " + message_Sid + "," + FamRefNum + "," + ContactName + "," + StuRefNum + "," + StudentName + ",'" + toPhoneNumber + "','" + ZENRETIXUserName + "','" + Status + "','" + SendLocation + "', " + message_ID.ToString() + ", " + MessageGroupID.ToString() + ", " + Attempts.ToString() + ",NOW(),NOW());", myConnection);
        }
        catch (Exception ex)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
        }
    }

    //used by: MakeCallFromQueue, SpeakCallFromQueue, MakeCallFromTwiMLQueue, SpeakCallFromTwiMLQueue
    public static void InsertIntoCallLog(string CallID, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string toPhoneNumber, string ZENRETIXUserName, string Status, string SendLocation, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
    {
        // Writes one call log row with the same NULL and quoting rules as the SMS log. Errors are
        // caught and logged, so the call flow continues.
        string phone_call_logTable = TableDefinitions.phone_call_logTable;
        try
        {
            if (CallID == "")
            {
                // An empty SID, used for failed or invalid calls, becomes SQL NULL.
                CallID = "NULL";
            }
            else
            {
                CallID = "'" + CallID + "'";
            }
            if (FamRefNum == "")
            {
                FamRefNum = "NULL";
            }
            else
            {
                FamRefNum = "'" + FamRefNum + "'";
            }
            if (ContactName == "")
            {
                ContactName = "NULL";
            }
            else
            {
                // 100-character name limit.
                ContactName = GalmeNia.Common_thread_safe.StringCleaner(ContactName.Substring(0, Math.Min(ContactName.Length, 100)));
                ContactName = "'" + ContactName + "'";
            }
            if (StuRefNum == "")
            {
                StuRefNum = "NULL";
            }
            else
            {
                StuRefNum = "'" + StuRefNum + "'";
            }
            if (StudentName == "")
            {
                StudentName = "NULL";
            }
            else
            {
                StudentName = GalmeNia.Common_thread_safe.StringCleaner(StudentName.Substring(0, Math.Min(StudentName.Length, 100)));
                StudentName = "'" + StudentName + "'";
            }
            // Error messages stored as status are cut to 250 characters.
            Status = GalmeNia.Common_thread_safe.StringCleaner(Status.Substring(0, Math.Min(Status.Length, 250)));

            // UpdateCallStatus later finds this row by its CallUUID to refresh the status.
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + phone_call_logTable + " (CallUUID,FamRefNum,FamName,StuRefNum,StuName,ToNumber,ZENRETIXUser,CallStatus,SendLocation,message_ID,MessageGroupID,Attempts,StartDateTime,UpDateDate) VALUES ( " + CallID + "," + FamRefNum + "," + ContactName + "," + StuRefNum + "," + StudentName + ",'" + toPhoneNumber + "','" + ZENRETIXUserName + "','" + Status + "','" + SendLocation + "', " + message_ID.ToString() + ", " + MessageGroupID.ToString() + ", " + Attempts.ToString() + ",NOW(),NOW());", myConnection);
        }
        catch (Exception ex)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
        }
    }

    //used by: SendMyEmailMessage
    public static void InsertIntoEmailLog(string FamRefNum, string ContactName, string StuRefNum, string StudentName, string EmailAddress, string ZENRETIXUserName, string Status, string SendLocation, int message_ID, int MessageGroupID, short Attempts, MySqlConnection myConnection)
    {
        // Writes one email log row, with the same rules for empty fields, quoting and error
        // handling as the other logs.
        string messagecenter_email_logTable = TableDefinitions.messagecenter_email_logTable;
        try
        {
            if (FamRefNum == "")
            {
                // An empty reference becomes SQL NULL.
                FamRefNum = "NULL";
            }
            else
            {
                FamRefNum = "'" + FamRefNum + "'";
            }
            if (ContactName == "")
            {
                ContactName = "NULL";
            }
            else
            {
                // 100-character name limit.
                ContactName = GalmeNia.Common_thread_safe.StringCleaner(ContactName.Substring(0, Math.Min(ContactName.Length, 100)));
                ContactName = "'" + ContactName + "'";
            }
            if (StuRefNum == "")
            {
                StuRefNum = "NULL";
            }
            else
            {
                StuRefNum = "'" + StuRefNum + "'";
            }
            if (StudentName == "")
            {
                StudentName = "NULL";
            }
            else
            {
                StudentName = GalmeNia.Common_thread_safe.StringCleaner(StudentName.Substring(0, Math.Min(StudentName.Length, 100)));
                StudentName = "'" + StudentName + "'";
            }
            // Status is limited to 250 characters.
            Status = GalmeNia.Common_thread_safe.StringCleaner(Status.Substring(0, Math.Min(Status.Length, 250)));
            // The address list is cleaned but not truncated.
            EmailAddress = GalmeNia.Common_thread_safe.StringCleaner(EmailAddress);

            // No message SID column exists for emails.
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + messagecenter_email_logTable + " ( FamRefNum,FamName,StuRefNum,StuName,EmailAddress,ZENRETIXUser,Status,SendLocation,message_ID,MessageGroupID,Attempts,StartDateTime,UpDateDate) VALUES (  " + FamRefNum + "," + ContactName + "," + StuRefNum + "," + StudentName + ",'" + EmailAddress + "','" + ZENRETIXUserName + "','" + Status + "','" + SendLocation + "', " + message_ID.ToString() + ", " + MessageGroupID.ToString() + ", " + Attempts.ToString() + ",NOW(),NOW());", myConnection);
        }
        catch (Exception ex)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
        }
    }

    /// <summary>
    /// Convenience overload for queueing an email.
    /// </summary>
    public static bool SendEmailToQueue(string emailAddress, string current_building, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string ZENRETIXUserName, string SendTime, string SendLocation, int Msg_id, int MessageGroupID)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return SendEmailToQueue(emailAddress, current_building, FamRefNum, ContactName, StuRefNum, StudentName, ZENRETIXUserName, SendTime, SendLocation, Msg_id, MessageGroupID, myConnection);
    }
    /// <summary>
    /// Queues an email row (type 5) for one recipient address or semicolon-separated list, with the
    /// same field rules as the other queue methods. The body and attachments stay on the email
    /// message row referenced by Msg_id.
    /// </summary>
    public static bool SendEmailToQueue(string emailAddress, string current_building, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string ZENRETIXUserName, string SendTime, string SendLocation, int Msg_id, int MessageGroupID, MySqlConnection myConnection)
    {
        if (FamRefNum == "")
        {
            // NULL is turned into a database null during the insert.
            FamRefNum = "NULL";
        }
        else
        {
            FamRefNum = "'" + FamRefNum + "'";
        }
        if (ContactName == "")
        {
            ContactName = "NULL";
        }
        else
        {
            // 100-character limit, then cleaning.
            ContactName = GalmeNia.Common_thread_safe.StringCleaner(ContactName.Substring(0, Math.Min(ContactName.Length, 100)));
            ContactName = "'" + ContactName + "'";
        }
        if (StuRefNum == "")
        {
            StuRefNum = "NULL";
        }
        else
        {
            StuRefNum = "'" + StuRefNum + "'";
        }
        if (StudentName == "")
        {
            StudentName = "NULL";
        }
        else
        {
            StudentName = GalmeNia.Common_thread_safe.StringCleaner(StudentName.Substring(0, Math.Min(StudentName.Length, 100)));
            StudentName = "'" + StudentName + "'";
        }

        // The address is cleaned; SendMyEmailMessage later splits it on semicolons.
        emailAddress = GalmeNia.Common_thread_safe.StringCleaner(emailAddress); 
        // The user name is limited to 45 characters, and the location on the next line to 55.
        ZENRETIXUserName = GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUserName.Substring(0, Math.Min(ZENRETIXUserName.Length, 45)));
        SendLocation = GalmeNia.Common_thread_safe.StringCleaner(SendLocation.Substring(0, Math.Min(SendLocation.Length, 55)));

        // No base address is stored for emails.
        if (InsertEmailMessageIntoMessageQueue(MessageTypeEmail, current_building, FamRefNum, ContactName, StuRefNum, StudentName, emailAddress, ZENRETIXUserName, Msg_id, MessageGroupID, SendTime, "", SendLocation, myConnection) > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //used by: SendEmailToQueue
    public static int InsertEmailMessageIntoMessageQueue(int MessageType, string current_building, string FamRefNum, string ContactName, string StuRefNum, string StudentName, string emailAddress, string ZENRETIXUserName, int Msg_id, int MessageGroupID, string SendTime, string urlApp, string SendLocation, MySqlConnection myConnection)
    {
        // Email rows carry no gateway or phone number; both columns are bound as empty strings.
        string sms_Gateway = "";
        string phoneNumber = "";

        // Receives the affected-row count.
        int status = 0;
        using (MySqlCommand insertCMD = new MySqlCommand(
            "INSERT INTO message_center_queue_v2 (`MessageType`, `BuildingNumber`, `FamRefNum`, `ContactName`, `StuRefNum`, `StudentName`, `SMS_Gateway`, `Email_Address`, `PhoneNum`, `ZENRETIXUser`, `message_ID`, `MessageGroupID`, `SendDateTime`, `BaseUrl`, `SendLocation`) " +
            "VALUES (@MessageType, @BuildingNumber, @FamRefNum, @ContactName, @StuRefNum, @StudentName, @SMS_Gateway, @Email_Address, @PhoneNum, @ZENRETIXUser, @message_ID, @MessageGroupID, @SendDateTime, @BaseUrl, @SendLocation)"))
        {
            insertCMD.Parameters.AddWithValue("@MessageType", MessageType);
            insertCMD.Parameters.AddWithValue("@BuildingNumber", current_building);
            // Name and reference fields are converted from quoted or NULL text before binding.
            insertCMD.Parameters.AddWithValue("@FamRefNum", QuotedLiteralValue(FamRefNum));
            insertCMD.Parameters.AddWithValue("@ContactName", QuotedLiteralValue(ContactName));
            insertCMD.Parameters.AddWithValue("@StuRefNum", QuotedLiteralValue(StuRefNum));
            insertCMD.Parameters.AddWithValue("@StudentName", QuotedLiteralValue(StudentName));
            insertCMD.Parameters.AddWithValue("@SMS_Gateway", sms_Gateway);
            // The worker reads this address from the Email_Address column.
            insertCMD.Parameters.AddWithValue("@Email_Address", emailAddress ?? "");
            insertCMD.Parameters.AddWithValue("@PhoneNum", phoneNumber);
            insertCMD.Parameters.AddWithValue("@ZENRETIXUser", ZENRETIXUserName ?? "");
            insertCMD.Parameters.AddWithValue("@message_ID", Msg_id);
            insertCMD.Parameters.AddWithValue("@MessageGroupID", MessageGroupID);
            insertCMD.Parameters.AddWithValue("@SendDateTime", SendTime ?? "");
            insertCMD.Parameters.AddWithValue("@BaseUrl", urlApp ?? "");
            insertCMD.Parameters.AddWithValue("@SendLocation", SendLocation ?? "");
            // Opens the connection only if needed.
            status = ExecuteParameterizedNonQuery(insertCMD, myConnection);
        }
        // Callers treat any value above zero as queued.
        return status;
    }

    /// <summary>
    /// Re-enables SMS for a number in every place that stores phones. It scans the contact phones,
    /// student contact and community phones tables for rows currently flagged off, compares numbers
    /// after FormatPhoneNumber, sets the flag on and deletes the matching opt-out log entry, with
    /// location codes 1, 2 and 3 for the three tables. It returns true when any row was updated.
    /// </summary>
    public static bool StartSMS_To_PhoneNumber(string PhoneNumber, MySqlConnection myConnection )
    {
        string ContactsPhones_table = TableDefinitions.ContactsPhonesTable;
        string StuContactRefOther_table = TableDefinitions.StuContactRefOtherTable;
        string Community_Message_Center_Phones_table = TableDefinitions.Community_Message_Center_PhonesTable;

        int updateTotal = 0;
        bool UpdateStatus = false;
        //check every location that stores a phone number for a match then update IsSMS flag to TRUE
        DataTable dt_contacts_phones_messagecenter = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FamRefNum, ID, Number, IsSMS FROM " + ContactsPhones_table + " WHERE IsSMS=0;", myConnection);
        for (int rows_messagecenter = 0; rows_messagecenter < dt_contacts_phones_messagecenter.Rows.Count; rows_messagecenter++)
        {
            // Stored numbers are normalized the same way as the incoming one.
            string toStoredPhoneNumber = FormatPhoneNumber(dt_contacts_phones_messagecenter.Rows[rows_messagecenter]["Number"].ToString());
            if (toStoredPhoneNumber.Equals(FormatPhoneNumber(PhoneNumber)))
            {
                try
                {
                    // The update matches the stored text exactly, so every row with that same text
                    // is updated at once.
                    string UpdateCommand1 = "UPDATE " + ContactsPhones_table + " SET IsSMS = 1 WHERE Number = '" + dt_contacts_phones_messagecenter.Rows[rows_messagecenter]["Number"].ToString() + "';";
                    // Adds the affected rows to the running total that decides the return value.
                    updateTotal += DataAccess_thread_safe.RunNonQueryTransaction(UpdateCommand1, myConnection);

                    //log
                    Remove_Log_Number_SMS_Status(Convert.ToInt64(dt_contacts_phones_messagecenter.Rows[rows_messagecenter]["FamRefNum"]), toStoredPhoneNumber, 1);
                }
                catch {
                }

            }
        }

        // Student contact cell numbers are matched with the same normalization.
        DataTable dt_contacts_phones_medkit = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum, CellPhoneNumber, IsSMS FROM " + StuContactRefOther_table + " WHERE IsSMS=0;", myConnection);
        for (int rows_medkit = 0; rows_medkit < dt_contacts_phones_medkit.Rows.Count; rows_medkit++)
        {
            // CellPhoneNumber is normalized before the comparison.
            string toStoredPhoneNumber = FormatPhoneNumber(dt_contacts_phones_medkit.Rows[rows_medkit]["CellPhoneNumber"].ToString());
            if (toStoredPhoneNumber.Equals(FormatPhoneNumber(PhoneNumber)))
            {
                try
                {
                    // Updates by the exact stored cell number text.
                    string UpdateCommand1 = "UPDATE " + StuContactRefOther_table + " SET IsSMS = 1 WHERE CellPhoneNumber = '" + dt_contacts_phones_medkit.Rows[rows_medkit]["CellPhoneNumber"].ToString() + "';";
                    updateTotal += DataAccess_thread_safe.RunNonQueryTransaction(UpdateCommand1, myConnection);

                    //log
                    Remove_Log_Number_SMS_Status(Convert.ToInt64(dt_contacts_phones_medkit.Rows[rows_medkit]["StuRefNum"]), toStoredPhoneNumber, 2);
                }
                catch {
                }
            }
        }

        // New community message center phone queue
        DataTable dt_Community_Message_Center_Phones = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT UserAutoSequenceID, Number, IsSMSVerified FROM " + Community_Message_Center_Phones_table + " WHERE IsSMSVerified=0;", myConnection);
        // Community phones use IsSMSVerified instead of IsSMS.
        for (int rows_messagecenter = 0; rows_messagecenter < dt_Community_Message_Center_Phones.Rows.Count; rows_messagecenter++)
        {
            // Same normalization for community numbers.
            string toStoredPhoneNumber = FormatPhoneNumber(dt_Community_Message_Center_Phones.Rows[rows_messagecenter]["Number"].ToString());
            if (toStoredPhoneNumber.Equals(FormatPhoneNumber(PhoneNumber)))
            {
                try
                {
                    // Sets the verified flag back on for that stored number.
                    string UpdateCommand1 = "UPDATE " + Community_Message_Center_Phones_table + " SET IsSMSVerified = 1 WHERE Number = '" + dt_Community_Message_Center_Phones.Rows[rows_messagecenter]["Number"].ToString() + "';";
                    updateTotal += DataAccess_thread_safe.RunNonQueryTransaction(UpdateCommand1, myConnection);

                    //log
                    Remove_Log_Number_SMS_Status(Convert.ToInt64(dt_Community_Message_Center_Phones.Rows[rows_messagecenter]["UserAutoSequenceID"]), toStoredPhoneNumber, 3);                 
                }
                catch
                {
                }
            }
        }

        // Any updated row counts as success; per-row failures are swallowed by the empty catches.
        if(updateTotal > 0 ){
            UpdateStatus = true;
        }

        return UpdateStatus;
    }

    /// <summary>
    /// Turns SMS off for a number in all three phone tables and logs an opt-out entry with
    /// ErrorCode for each match. SendSMSNoCallBack calls it for the three error codes it treats as
    /// undeliverable. It returns true when any row was updated.
    /// </summary>
    public static bool StopSMSPhoneNumber(string PhoneNumber, int ErrorCode, MySqlConnection myConnection)
    {
        string ContactsPhones_table = TableDefinitions.ContactsPhonesTable;
        string StuContactRefOther_table = TableDefinitions.StuContactRefOtherTable;
        string Community_Message_Center_Phones_table = TableDefinitions.Community_Message_Center_PhonesTable;

        int updateTotal = 0;
        bool UpdateStatus = false;

        //check every location that stores a phone number for a match then update IsSMS flag to FALSE

        DataTable dt_contacts_phones_messagecenter = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FamRefNum, ID, Number, IsSMS FROM " + ContactsPhones_table + " WHERE IsSMS=1;", myConnection);
        // Only rows currently flagged on are checked, and the numbers are compared after
        // normalization.
        for (int rows_messagecenter = 0; rows_messagecenter < dt_contacts_phones_messagecenter.Rows.Count; rows_messagecenter++)
        {
            // Normalized so that stored punctuation does not prevent a match.
            string toStoredPhoneNumber = FormatPhoneNumber(dt_contacts_phones_messagecenter.Rows[rows_messagecenter]["Number"].ToString());
            if (toStoredPhoneNumber.Equals(FormatPhoneNumber(PhoneNumber)))
            {
                try { 
                    // Clears the flag for every row with the same stored text.
                    string UpdateCommand1 = "UPDATE " + ContactsPhones_table + " SET IsSMS = 0 WHERE Number = '" + dt_contacts_phones_messagecenter.Rows[rows_messagecenter]["Number"].ToString() + "';";
                    // Counts affected rows for the return value.
                    updateTotal += DataAccess_thread_safe.RunNonQueryTransaction(UpdateCommand1, myConnection);

                    //log
                    Log_Number_SMS_Status(Convert.ToInt64(dt_contacts_phones_messagecenter.Rows[rows_messagecenter]["FamRefNum"]), toStoredPhoneNumber, 1, ErrorCode);
                }
                catch
                {
                }
            }
        }

        // Student contact cell numbers that are currently flagged on.
        DataTable dt_contacts_phones_medkit = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum, CellPhoneNumber, IsSMS FROM " + StuContactRefOther_table + " WHERE IsSMS=1;", myConnection);
        for (int rows_medkit = 0; rows_medkit < dt_contacts_phones_medkit.Rows.Count; rows_medkit++)
        {
            // Normalized before the comparison.
            string toStoredPhoneNumber = FormatPhoneNumber(dt_contacts_phones_medkit.Rows[rows_medkit]["CellPhoneNumber"].ToString());
            if (toStoredPhoneNumber.Equals(FormatPhoneNumber(PhoneNumber)))
            {
                try { 
                    // Updates by the exact stored cell number.
                    string UpdateCommand1 = "UPDATE " + StuContactRefOther_table + " SET IsSMS = 0 WHERE CellPhoneNumber = '" + dt_contacts_phones_medkit.Rows[rows_medkit]["CellPhoneNumber"].ToString() + "';";
                    updateTotal += DataAccess_thread_safe.RunNonQueryTransaction(UpdateCommand1, myConnection);
                    //log
                    Log_Number_SMS_Status(Convert.ToInt64(dt_contacts_phones_medkit.Rows[rows_medkit]["StuRefNum"]), toStoredPhoneNumber, 2, ErrorCode);
                }
                catch
                {
                }
            }
        }

        // New community message center phone queue
        DataTable dt_Community_Message_Center_Phones = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT UserAutoSequenceID, Number, IsSMSVerified FROM " + Community_Message_Center_Phones_table + " WHERE IsSMSVerified=1;", myConnection);
        // Community phones with verified SMS.
        for (int rows_messagecenter = 0; rows_messagecenter < dt_Community_Message_Center_Phones.Rows.Count; rows_messagecenter++)
        {
            // Same normalization rule.
            string toStoredPhoneNumber = FormatPhoneNumber(dt_Community_Message_Center_Phones.Rows[rows_messagecenter]["Number"].ToString());
            if (toStoredPhoneNumber.Equals(FormatPhoneNumber(PhoneNumber)))
            {
                try
                {
                    // Clears the verified flag for that stored number.
                    string UpdateCommand1 = "UPDATE " + Community_Message_Center_Phones_table + " SET IsSMSVerified = 0 WHERE Number = '" + dt_Community_Message_Center_Phones.Rows[rows_messagecenter]["Number"].ToString() + "';";
                    updateTotal += DataAccess_thread_safe.RunNonQueryTransaction(UpdateCommand1, myConnection);
                    
                    //log
                    Log_Number_SMS_Status(Convert.ToInt64(dt_Community_Message_Center_Phones.Rows[rows_messagecenter]["UserAutoSequenceID"]), toStoredPhoneNumber, 3, ErrorCode);    
                }
                catch
                {
                }
            }
        }

        // Per-row failures are swallowed, so the result only shows whether some update succeeded.
        if (updateTotal > 0)
        {
            UpdateStatus = true;
        }

        return UpdateStatus;
    }

    // Log opt-out phone numbers, by user table, both from (stop commands) and from Twilio webhook
    protected static void Log_Number_SMS_Status(long UniqueUserID, string PhoneNumber, int Location, int ErrorCode)
    {
        // Uses its own connection rather than the caller's.
        MySqlConnection current_myConnection = new MySqlConnection(DataAccess.ConnectionString()); //hack to avoid race condition
        string phoneToSMS_OptOut_LogTable = TableDefinitions.PhoneToSMS_OptOut_LogTable;

        // Codes other than the three listed below are logged with the message Unknown.
        string logMsg = "Unknown";

        // The stored message text depends on the Twilio error code.
        if (ErrorCode == 21610)
        {
            logMsg = "User has opted out from receiving text messages.";
        }
        else if (ErrorCode == 21614)
        {
            logMsg = "Number is a landline number or is an invalid number.";
        }
        else if (ErrorCode == 30006)
        {
            logMsg = "SMS is not supported by landline phone number.";
        }

        // The number is stored as normalized digits, which is the form Is_Phone_Number_Opt_out
        // searches for.
        DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + phoneToSMS_OptOut_LogTable + " (UniqueUserID, PhoneNum, Location, ErrorCode, Message, UpdateDate) VALUES ('" + UniqueUserID.ToString() + "', '" + PhoneNumber + "', " + Location.ToString() + ", " + ErrorCode.ToString() + ", '"+ logMsg + "', NOW())", current_myConnection);
    }
    protected static void Remove_Log_Number_SMS_Status(long UniqueUserID, string PhoneNumber, int Location)
    {
        // A separate connection, as in the logging method above.
        MySqlConnection current_myConnection = new MySqlConnection(DataAccess.ConnectionString()); //hack to avoid race condition
        string phoneToSMS_OptOut_LogTable = TableDefinitions.PhoneToSMS_OptOut_LogTable;

        // Deletes only the entry for this user, table location and number.
        DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + phoneToSMS_OptOut_LogTable + " WHERE (UniqueUserID='" + UniqueUserID.ToString() +"' AND Location=" + Location.ToString() +" AND PhoneNum='" + PhoneNumber + "')", current_myConnection);
    }

    //used to check for opt-outs
    public static bool Is_Phone_Number_Opt_out(string phoneNumber)
    {
        // True when any opt-out log entry holds the number.
        bool UpdateStatus = false;

        string phoneToSMS_OptOut_LogTable = TableDefinitions.PhoneToSMS_OptOut_LogTable;
        // A new connection for this lookup.
        MySqlConnection current_myConnection = new MySqlConnection(DataAccess.ConnectionString()); //hack to avoid race condition
        // Exact text match against the stored number. The log stores numbers already reduced by
        // FormatPhoneNumber, so callers must pass that same 10-digit form, as GetPhoneSMSGateway
        // does.
        DataTable dt_phone_To_SMS_OptOut_Log = RunSqlQueryWithParameter("SELECT PhoneNum FROM " + phoneToSMS_OptOut_LogTable + " WHERE PhoneNum=@PhoneNum;", "@PhoneNum", phoneNumber, current_myConnection);
        
        // One matching entry from any table location is enough.
        if (dt_phone_To_SMS_OptOut_Log.Rows.Count > 0)
        {
            UpdateStatus = true;
        }

        // True blocks the SMS lookup in GetPhoneSMSGateway.
        return UpdateStatus;
    }
}
