/*
 * Translates text with the Google Cloud Translation V3 client, and splits one outgoing email or
 * text message into one message ID per recipient language. Each sending method first asks
 * GetDistinctLanguages for the languages among its recipients. That set always contains en-US and
 * holds more only when IsMultiLanguageClient reports the setting on. With a single language the
 * message gets one untranslated ID. With several, an English copy is requested first, its ID
 * becomes the group ID, and every other language gets its own translated copy and ID under that
 * group. The returned table pairs each LanguageCode with its MessageID and MessageGroupID.
 */
using Google.Api.Gax;
using Google.Api.Gax.ResourceNames;
using TelmeLio;
using Google.Cloud.Translate.V3;
using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using Community_Message_Center;
using BririVio;
using Google.Apis.Auth.OAuth2;

namespace BririVio
{
    /// <summary>
    /// All members are static, and the only shared state is the Credentials string that both
    /// translation methods hand to their client builders.
    /// </summary>
    public class GoogleTranslation
    {
        protected static string Credentials = "YOUR_SERVICE_ACCOUNT_JSON_CREDENTIALS";
        
        /// <summary>
        /// Returns translateText translated into languagecode, or translateText unchanged if the
        /// request or reading its result throws. Example: TranslateText("Hello", "ar-XA") sends
        /// target "ar"; if that call fails, "Hello" comes back.
        /// </summary>
        public static string TranslateText(string translateText, string languagecode)
        {
            // Starting from the input means every caught failure returns the untranslated text.
            string translatedtextresult = translateText;

            //https://cloud.google.com/translate/docs/languages -- ar-XA doesn't exist on google translate. You must send it a standard code. 
            //Arabic will be: ar
            if (languagecode == "ar-XA")
            {
                languagecode = "ar";
            }

            // A new client is built on every call. Build runs before the try, so exceptions from
            // building the client are not caught here and reach the caller.
            var translationServiceClientBuilder = new TranslationServiceClientBuilder();
            translationServiceClientBuilder.JsonCredentials = Credentials;

            var translationClient = translationServiceClientBuilder.Build();

            // Contents holds a single string, so the response carries exactly one translation, at
            // index 0. No source language is set, so the service detects it; that is what lets the
            // senders pass "en-US" to turn text in any language into English.
            var request = new TranslateTextRequest
            {
                Contents = { translateText },
                TargetLanguageCode = languagecode,
                Parent = new ProjectName("your-project-id").ToString()
            };

            // The bare catch takes every exception from the request or from reading
            // Translations[0] and falls back to the original text.
            try
            {
                var response = translationClient.TranslateText(request);
                translatedtextresult = response.Translations[0].TranslatedText;
            }
            catch
            {
                return translatedtextresult;
            }

            return translatedtextresult;
        }

        /// <summary>
        /// Same flow as TranslateText, but the request declares MimeType text/html, so the service
        /// translates the text content and keeps the markup. On any failure during the request or
        /// while reading the result, the original HTML is returned.
        /// </summary>
        public static string TranslateHTMLText(string translateText, string languagecode)
        {
            //if language code == ar-AR change to ar
            //https://cloud.google.com/translate/docs/languages -- ar-XA doesn't exist on google translate. You must send it a standard code. 
            //Arabic will be: ar
            string translatedtextresult = translateText;
            
            // Only "ar-AR" is remapped in this method; any other code, "ar-XA" included, goes to
            // the service as given.
            if (languagecode == "ar-AR")
            {
                languagecode = "ar";
            }

            var translationServiceClientBuilder = new TranslationServiceClientBuilder();
            translationServiceClientBuilder.JsonCredentials = Credentials;

            var translationClient = translationServiceClientBuilder.Build();

            var request = new TranslateTextRequest
            {
                Contents = { translateText },
                MimeType = "text/html",
                TargetLanguageCode = languagecode,
                Parent = new ProjectName("your-project-id").ToString()
            };

            try
            {
                var response = translationClient.TranslateText(request);
                translatedtextresult = response.Translations[0].TranslatedText;
            }
            catch
            {
                return translatedtextresult;
            }

            return translatedtextresult;
        }
        

        /// <summary>
        /// Builds the language table from the contact and student recipients and gets one email
        /// message ID per language from PhoneSMS.GenerateEmailMessageID. IsHTML works as a flag:
        /// any nonzero value selects HTML translation for the body, and the value is passed on
        /// converted to Int16. When both tables are empty, the method returns a new DataTable with
        /// no columns and no rows.
        /// </summary>
        public static DataTable TranslateMessageCenter_Email_Message(DataTable dt_contact, DataTable dt_student, String ZENRETIXUserName,
            String Sent_from_email_address, String Reply_to_email, String Cc_email_address,
            String Bcc_email, int IsHTML, String Subject, String Message_body, String Email_Attachment1_Name, String Email_Attachment1,
            String Email_Attachment2_Name, String Email_Attachment2, String Email_Attachment3_Name, String Email_Attachment3,
            String Email_Attachment4_Name, String Email_Attachment4, String SendLocation, String current_building_name)
        {
            // Stays a column-less empty table when there are no recipients, since
            // GetDistinctLanguages is then never called.
            DataTable translationData = new DataTable();

            var MessageID = 0;
            var theBody_inner = Message_body.Trim();
            var theSubject = Subject.Trim();

            if (dt_contact.Rows.Count > 0 || dt_student.Rows.Count > 0)
            {
                // The table always has at least one row, en-US, so Rows[0] in the single-language
                // branch exists. Example: recipients in es-MX and en-US on a multi-language client
                // give two rows; all en-US, or the setting off, gives one.
                translationData = GetDistinctLanguages(dt_contact, dt_student);
                // More than one row means a non-English language is present, because en-US is
                // always one of the rows.
                if (translationData.Rows.Count > 1)
                {
                    if (Convert.ToBoolean(IsHTML))
                    {
                        // The base copy is translated to English even when it may already be
                        // English. Because the source language is auto-detected, a message typed
                        // in another language is sent on in English as the base.
                        theSubject = TranslateText(theSubject.Trim(), "en-US");
                        theBody_inner = TranslateHTMLText(theBody_inner.Trim(), "en-US");
                    }
                    else
                    {
                        theSubject = TranslateText(theSubject.Trim(), "en-US");
                        theBody_inner = TranslateText(theBody_inner.Trim(), "en-US");
                    }
                    // The English base gets its ID from the overload without a group argument.
                    // That ID becomes MessageGroupID for every language row, including the en-US
                    // row.
                    MessageID = PhoneSMS.GenerateEmailMessageID(ZENRETIXUserName, Sent_from_email_address, Reply_to_email, Cc_email_address, Bcc_email, Convert.ToInt16(IsHTML), theSubject,
        theBody_inner, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name, Email_Attachment2, Email_Attachment3_Name, Email_Attachment3,
        Email_Attachment4_Name, Email_Attachment4, SendLocation, current_building_name);

                    var global_message_id = MessageID;

                    // Rows are filled in place. The en-US row reuses the base ID for both columns
                    // and does not request another copy.
                    foreach (DataRow r in translationData.Rows)
                    {
                        if (r["LanguageCode"].ToString().Equals("en-US"))
                        {
                            r["MessageID"] = MessageID;
                            r["MessageGroupID"] = MessageID;
                            continue;
                        }

                        if(Convert.ToBoolean(IsHTML))
                        {
                            // Each language is translated from the original Subject and
                            // Message_body, not from the English base, so the copy comes from the
                            // sender's own text.
                            theSubject = TranslateText(Subject.Trim(), r["LanguageCode"].ToString());
                            theBody_inner = TranslateHTMLText(Message_body.Trim(), r["LanguageCode"].ToString());
                            r["MessageGroupID"] = MessageID;
                            // The call passes global_message_id and the language code to tie the
                            // copy to the English base. Its result goes into MessageID while
                            // MessageGroupID keeps the base ID. Example: base ID 500 and a call
                            // returning 501 give the es row MessageID 501 and MessageGroupID 500.
                            r["MessageID"] = PhoneSMS.GenerateEmailMessageID(global_message_id, ZENRETIXUserName, Sent_from_email_address, Reply_to_email, Cc_email_address, Bcc_email, Convert.ToInt16(IsHTML), theSubject,
                theBody_inner, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name, Email_Attachment2, Email_Attachment3_Name, Email_Attachment3,
                Email_Attachment4_Name, Email_Attachment4, SendLocation, current_building_name, r["LanguageCode"].ToString());
                        } 
                        else
                        {
                            // Plain-text path: subject and body both go through TranslateText,
                            // with no HTML handling.
                            theSubject = TranslateText(Subject.Trim(), r["LanguageCode"].ToString());
                            theBody_inner = TranslateText(Message_body.Trim(), r["LanguageCode"].ToString());

                            r["MessageGroupID"] = MessageID;
                            r["MessageID"] = PhoneSMS.GenerateEmailMessageID(global_message_id, ZENRETIXUserName, Sent_from_email_address, Reply_to_email, Cc_email_address, Bcc_email, Convert.ToInt16(IsHTML), theSubject,
                theBody_inner, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name, Email_Attachment2, Email_Attachment3_Name, Email_Attachment3,
                Email_Attachment4_Name, Email_Attachment4, SendLocation, current_building_name, r["LanguageCode"].ToString());
                        }
                    }
                }
                else
                {
                    // Single-language path: no translation call is made, and the text goes on as
                    // typed apart from trimming.
                    theSubject = theSubject.Trim();
                    theBody_inner = theBody_inner.Trim();

                    MessageID = PhoneSMS.GenerateEmailMessageID(ZENRETIXUserName, Sent_from_email_address, Reply_to_email, Cc_email_address, Bcc_email, Convert.ToInt16(IsHTML), theSubject,
    theBody_inner, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name, Email_Attachment2, Email_Attachment3_Name, Email_Attachment3,
    Email_Attachment4_Name, Email_Attachment4, SendLocation, current_building_name);

                    // Row 0 is the en-US row, because GetDistinctLanguages can return only that
                    // row on its own. Both IDs equal the single message ID.
                    translationData.Rows[0]["MessageID"] = MessageID;
                    translationData.Rows[0]["MessageGroupID"] = MessageID;
                }

            }
           
            return translationData;
        }

        /// <summary>
        /// Text-message counterpart of the email method, with the same split by language but using
        /// PhoneSMS.GenerateMessageID. It passes total_count, the number of contact plus student
        /// rows, to every call. When both tables are empty, it returns a column-less empty table.
        /// </summary>
        public static DataTable TranslateMessageCenter_Text_Message(DataTable dt_contact, DataTable dt_student, string theMessage,
            String ZENRETIXUserName, String SendLocation, String building_name, Int16 messageTypeText)
        {
            DataTable translationData = new DataTable();

            var MessageID = 0;
            var theMessage_temp = theMessage.Trim();

            if (dt_contact.Rows.Count > 0 || dt_student.Rows.Count > 0)
            {
                // Example: 3 contact rows and 2 student rows give total_count 5, which is passed
                // unchanged to the base call and to every language copy.
                var total_count = dt_contact.Rows.Count + dt_student.Rows.Count;
                translationData = GetDistinctLanguages(dt_contact, dt_student);
                // In this branch theMessage is overwritten with its English translation. The
                // language copies below are therefore translated from that English text, whereas
                // the email methods go back to the original.
                if (translationData.Rows.Count > 1)
                {
                    //always set the defualt to english
                    theMessage = TranslateText(theMessage.Trim(), "en-US");
                    //insert into MessageLog table
                    MessageID = PhoneSMS.GenerateMessageID(ZENRETIXUserName, theMessage, "", SendLocation, building_name, messageTypeText, total_count);

                    var global_message_id = MessageID;

                    foreach (DataRow r in translationData.Rows)
                    {
                        if (r["LanguageCode"].ToString().Equals("en-US"))
                        {
                            r["MessageID"] = MessageID;
                            r["MessageGroupID"] = MessageID;
                            continue;
                        }

                        // theMessage_temp is reused for each language. It holds the translation of
                        // the English text for this row's code.
                        theMessage_temp = TranslateText(theMessage.Trim(), r["LanguageCode"].ToString());
                        r["MessageGroupID"] = MessageID;
                        // The copy is linked to the base through global_message_id and its
                        // language code. The returned ID replaces MessageID, while MessageGroupID
                        // keeps the base ID.
                        r["MessageID"] = PhoneSMS.GenerateMessageID(global_message_id, ZENRETIXUserName, theMessage_temp, "", SendLocation, building_name, messageTypeText, r["LanguageCode"].ToString(), total_count);
                    }
                }
                else
                {
                    // One-language path: the trimmed message goes out untranslated, and row 0, the
                    // en-US row, gets the same ID in both columns.
                    theMessage = theMessage.Trim();

                    MessageID = PhoneSMS.GenerateMessageID(ZENRETIXUserName, theMessage, "", SendLocation, building_name, messageTypeText, total_count);

                    translationData.Rows[0]["MessageID"] = MessageID;
                    translationData.Rows[0]["MessageGroupID"] = MessageID;
                }
            }
           
            return translationData;
        }

        #region "Community Manager Sending"

        /// <summary>
        /// This function handles parent and and/or staff sending to a parent and/or staff. Different tables have different recipient ids column names.
        /// The RecipientsIDs number string has to have the same column that the goes with it. i.e.  SenderType = NULL, RecipientsIDs = '1234,5678;  SenderType = "P" RecipientsIds = the ParentID '122,5676'  SenderType = "U" RecipientsIds = UserID  '122,5676'
        /// <para>tables: <c>communuity_messageemaillog</c>, <c>community_messagetextlog</c>, <c>community_message_center_v7</c></para>
        /// <para>columns: <c>RecipientsIDs += '" + ParentID + "'</c>, <c>UserID = '" + UserID + "'</c>, <c>ParentID = '" + Parent_IDs + "'</c></para>
        /// </summary>
        /// <param name="dt_user">DataTable</param>
        /// <param name="ZENRETIXUserName">System username</param>
        /// <param name="ZENRETIXUserID">UserID</param>
        /// <param name="Sent_from_email_address">From email for Staff/ZENRETIXUser in the notice</param>
        /// <param name="Reply_to_email">Staff/Comm Director Reply-to address</param>
        /// <param name="Cc_email_address"></param>
        /// <param name="Bcc_email"></param>
        /// <param name="IsHTML"></param>
        /// <param name="message_title">Messge Subject</param>
        /// <param name="Subject"></param>
        /// <param name="Message_body">body text</param>
        /// <param name="Email_Attachment1_Name"></param>
        /// <param name="Email_Attachment1"></param>
        /// <param name="Email_Attachment2_Name"></param>
        /// <param name="Email_Attachment2"></param>
        /// <param name="Email_Attachment3_Name"></param>
        /// <param name="Email_Attachment3"></param>
        /// <param name="Email_Attachment4_Name"></param>
        /// <param name="Email_Attachment4"></param>
        /// <param name="SendLocation"></param>
        /// <param name="is_send_result_email"></param>
        /// <param name="current_building_name"></param>
        /// <param name="SenderType">NULL, P, U</param>
        /// <param name="RecipientsIDs"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static DataTable Translate_CommunityMessageCenter_Email_Message(DataTable dt_user, String ZENRETIXUserName, String ZENRETIXUserID,
            String Sent_from_email_address, String Reply_to_email, String Cc_email_address,
            String Bcc_email, int IsHTML, String message_title, String Subject, String Message_body, String Email_Attachment1_Name, String Email_Attachment1,
            String Email_Attachment2_Name, String Email_Attachment2, String Email_Attachment3_Name, String Email_Attachment3,
            String Email_Attachment4_Name, String Email_Attachment4, String SendLocation, bool is_send_result_email, String current_building_name,
            String SenderType, String RecipientsIDs, MySqlConnection myConnection)
        {
            // Unlike TranslateMessageCenter_Email_Message, only dt_user supplies languages here.
            // The caller's myConnection is used both for the settings lookup and for every
            // Generate_Community_EmailMessageID call.
            DataTable translationData = new DataTable();

            var MessageID = 0;
            var theBody_inner = Message_body.Trim();
            var theSubject = Subject.Trim();
            // Passed as 0 to every ID call in this method; nothing here changes it.
            int MessagesQueued = 0;
            
            if (dt_user.Rows.Count > 0)
            {
                // A new empty DataTable is passed as the student list, so only dt_user contributes
                // languages. Having no rows, its missing MessageCenterLang column is never read.
                translationData = GetDistinctLanguages(dt_user, new DataTable(), myConnection);
                if (translationData.Rows.Count > 1)
                {
                    // Any nonzero IsHTML selects the HTML translator for the body; the subject
                    // always goes through TranslateText.
                    if (Convert.ToBoolean(IsHTML))
                    {
                        theSubject = TranslateText(theSubject.Trim(), "en-US");
                        theBody_inner = TranslateHTMLText(theBody_inner.Trim(), "en-US");
                    }
                    else
                    {
                        theSubject = TranslateText(theSubject.Trim(), "en-US");
                        theBody_inner = TranslateText(theBody_inner.Trim(), "en-US");
                    }
                    // The base copy is requested with group 0 and language "en-US". The ID it
                    // returns is written as MessageGroupID on every row.
                    MessageID = Message_Center.Generate_Community_EmailMessageID(0, ZENRETIXUserName, ZENRETIXUserID,
                        Sent_from_email_address, Reply_to_email, 
                        Cc_email_address, Bcc_email, Convert.ToInt16(IsHTML), message_title, theSubject,
                        theBody_inner, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name, 
                        Email_Attachment2, Email_Attachment3_Name, Email_Attachment3,
                        Email_Attachment4_Name, Email_Attachment4, SendLocation, is_send_result_email, current_building_name,
                        SenderType, RecipientsIDs, "en-US", MessagesQueued, myConnection);

                    var global_message_id = MessageID;

                    foreach (DataRow r in translationData.Rows)
                    {
                        // The en-US row takes the base ID for both columns; no second English copy
                        // is requested.
                        if (r["LanguageCode"].ToString().Equals("en-US"))
                        {
                            r["MessageID"] = MessageID;
                            r["MessageGroupID"] = MessageID;
                            continue;
                        }

                        if (Convert.ToBoolean(IsHTML))
                        {
                            // Each language is translated from the original Subject and
                            // Message_body, as in the non-community email method.
                            theSubject = TranslateText(Subject.Trim(), r["LanguageCode"].ToString());
                            theBody_inner = TranslateHTMLText(Message_body.Trim(), r["LanguageCode"].ToString());
                            r["MessageGroupID"] = MessageID;
                            // Each language copy is linked through global_message_id and its own
                            // code, while MessageGroupID stays the English base ID.
                            r["MessageID"] = Message_Center.Generate_Community_EmailMessageID(global_message_id, 
                                ZENRETIXUserName, ZENRETIXUserID, Sent_from_email_address, Reply_to_email, 
                                Cc_email_address, Bcc_email, Convert.ToInt16(IsHTML), message_title, theSubject,
                theBody_inner, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name, Email_Attachment2, Email_Attachment3_Name, 
                Email_Attachment3,
                Email_Attachment4_Name, Email_Attachment4, SendLocation, is_send_result_email, current_building_name, SenderType, RecipientsIDs, 
                r["LanguageCode"].ToString(), MessagesQueued, myConnection);
                        }
                        else
                        {
                            // Plain-text path: the body goes through TranslateText instead of the
                            // HTML translator.
                            theSubject = TranslateText(Subject.Trim(), r["LanguageCode"].ToString());
                            theBody_inner = TranslateText(Message_body.Trim(), r["LanguageCode"].ToString());

                            r["MessageGroupID"] = MessageID;
                            r["MessageID"] = Message_Center.Generate_Community_EmailMessageID(global_message_id,
                                ZENRETIXUserName, ZENRETIXUserID, Sent_from_email_address, Reply_to_email, Cc_email_address, 
                                Bcc_email, Convert.ToInt16(IsHTML), message_title, theSubject,
                theBody_inner, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name, Email_Attachment2, Email_Attachment3_Name, Email_Attachment3,
                Email_Attachment4_Name, Email_Attachment4, SendLocation, is_send_result_email, current_building_name,
                SenderType, RecipientsIDs, r["LanguageCode"].ToString(), MessagesQueued, myConnection);
                        }
                    }
                }
                else
                {
                    theSubject = theSubject.Trim();
                    theBody_inner = theBody_inner.Trim();

                    // The single-language path passes group 0 and "en-US", the same as the English
                    // base copy, but skips translation.
                    MessageID = Message_Center.Generate_Community_EmailMessageID(0, ZENRETIXUserName, ZENRETIXUserID,
                        Sent_from_email_address, Reply_to_email, Cc_email_address, Bcc_email,
                        Convert.ToInt16(IsHTML), message_title, theSubject,
    theBody_inner, Email_Attachment1_Name, Email_Attachment1, Email_Attachment2_Name, Email_Attachment2, Email_Attachment3_Name, Email_Attachment3,
    Email_Attachment4_Name, Email_Attachment4, SendLocation, is_send_result_email, current_building_name, SenderType, RecipientsIDs, "en-US", MessagesQueued, myConnection);

                    // Row 0 is the en-US row, the only row possible when the count is 1.
                    translationData.Rows[0]["MessageID"] = MessageID;
                    translationData.Rows[0]["MessageGroupID"] = MessageID;
                }

            }

            return translationData;
        }

        /// <summary>
        /// This function handles parent and and/or staff sending to a parent and/or staff. Different tables have different recipient ids column names.
        /// The RecipientsIDs number string has to have the same column that the goes with it. i.e.  SenderType = NULL, RecipientsIDs = '1234,5678;  SenderType = "P" RecipientsIds = the ParentID '122,5676'  SenderType = "U" RecipientsIds = UserID  '122,5676'
        /// <para>tables: <c>communuity_messageemaillog</c>, <c>community_messagetextlog</c>, <c>community_message_center_v7</c></para>
        /// <para>columns: <c>RecipientsIDs += '" + ParentID + "'</c>, <c>UserID = '" + UserID + "'</c>, <c>ParentID = '" + Parent_IDs + "'</c></para>
        /// </summary>
        /// <param name="dt_user"></param>
        /// <param name="ZENRETIXUserName"></param>
        /// <param name="ZENRETIXUserID"></param>
        /// <param name="message_title"></param>
        /// <param name="messageText"></param>
        /// <param name="SendLocation"></param>
        /// <param name="is_send_result_email"></param>
        /// <param name="MessageType"></param>
        /// <param name="SenderType"></param>
        /// <param name="RecipientsIDs"></param>
        /// <returns></returns>
        public static DataTable Translate_CommunityMessageCenter_Text_Message(DataTable dt_user, string ZENRETIXUserName, string ZENRETIXUserID, string message_title, string messageText,
            String SendLocation, bool is_send_result_email, Int16 MessageType, String SenderType, String RecipientsIDs)
        {
            // Takes no connection, so it uses the GetDistinctLanguages overload that opens its own
            // connection from TelmeLio.DataAccess.ConnectionString().
            DataTable translationData = new DataTable();

            var MessageID = 0;
            var theMessage_temp = messageText.Trim();

            if (dt_user.Rows.Count > 0 )
            {
                translationData = GetDistinctLanguages(dt_user, new DataTable());
                // tempCount is passed as a string: 0 when the message splits into several
                // languages, and dt_user.Rows.Count when it does not. Example: 12 users all in
                // en-US send "12", while the same users spread over two languages send "0".
                int tempCount = 0;
                if (translationData.Rows.Count > 1)
                {
                    //always set the defualt to english
                    messageText = TranslateText(messageText.Trim(), "en-US");
                    //insert into MessageLog table
                    MessageID = Message_Center.Generate_Community_MessageID(ZENRETIXUserName, ZENRETIXUserID, message_title, messageText, "", SendLocation, is_send_result_email, MessageType, SenderType, RecipientsIDs, tempCount.ToString());

                    var global_message_id = MessageID;

                    foreach (DataRow r in translationData.Rows)
                    {
                        if (r["LanguageCode"].ToString().Equals("en-US"))
                        {
                            r["MessageID"] = MessageID;
                            r["MessageGroupID"] = MessageID;
                            // MessagesQueued is set to 0 explicitly on each row in this branch,
                            // the same as the column default.
                            r["MessagesQueued"] = 0;
                            continue;
                        }

                        theMessage_temp = TranslateText(messageText.Trim(), r["LanguageCode"].ToString());
                        r["MessageGroupID"] = MessageID;
                        // This overload takes global_message_id first and the language code last,
                        // with no count string.
                        r["MessageID"] = Message_Center.Generate_Community_MessageID(global_message_id, ZENRETIXUserName, ZENRETIXUserID, message_title, theMessage_temp, 
                            "", SendLocation, is_send_result_email, MessageType, SenderType, RecipientsIDs, r["LanguageCode"].ToString());
                        r["MessagesQueued"] = 0;
                    }
                }
                else
                {
                    // Single-language path: the user count goes with the one untranslated message.
                    tempCount = dt_user.Rows.Count;
                    messageText = messageText.Trim();

                    MessageID = Message_Center.Generate_Community_MessageID(ZENRETIXUserName, ZENRETIXUserID, message_title, messageText, "", SendLocation, is_send_result_email, MessageType, 
                        SenderType, RecipientsIDs, tempCount.ToString());

                    translationData.Rows[0]["MessageID"] = MessageID;
                    translationData.Rows[0]["MessageGroupID"] = MessageID;
                }
            }

            return translationData;
        }

        #endregion

        /// <summary>
        /// Overload that builds a new MySqlConnection from TelmeLio.DataAccess.ConnectionString()
        /// and passes it on for the settings lookup.
        /// </summary>
        public static DataTable GetDistinctLanguages(DataTable dt_contact, DataTable dt_students)
        {
            var myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            return GetDistinctLanguages(dt_contact, dt_students, myConnection);
        }

        /// <summary>
        /// Builds the table the senders fill in. It has one row per distinct MessageCenterLang
        /// across both recipient tables when the client is multi-language, and always en-US. A
        /// table with rows must have a MessageCenterLang column. Example: contacts with es, es and
        /// en-US plus students with vi, on a multi-language client, give rows for es, en-US and vi.
        /// With the setting off, the same input gives only en-US.
        /// </summary>
        public static DataTable GetDistinctLanguages(DataTable dt_contact, DataTable dt_students, MySqlConnection myConnection)
        {
            DataTable system_languages = new DataTable();
            DataTable dt_langauge = new DataTable();
            DataColumn col;

            // LanguageCode holds each code as a string; the senders compare it with "en-US" and
            // pass it to the translators.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "LanguageCode";
            dt_langauge.Columns.Add(col);


            // MessageID and MessageGroupID stay empty here; the senders write them after
            // requesting IDs.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Int32");
            col.ColumnName = "MessageID";
            dt_langauge.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Int32");
            col.ColumnName = "MessageGroupID";
            dt_langauge.Columns.Add(col);

            // MessagesQueued defaults to 0, so every row carries a count before any sender touches
            // it.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Int32");
            col.ColumnName = "MessagesQueued";
            col.DefaultValue = 0;
            dt_langauge.Columns.Add(col);

            // With the setting off, recipient languages are never read, and the table ends with
            // only the en-US row.
            if (IsMultiLanguageClient(myConnection))
            {

                if (dt_contact.Rows.Count > 0)
                {
                    DataView viewdt_contact = new DataView(dt_contact);
                    // ToTable(true, ...) removes duplicates within one table. The Select check
                    // below also drops codes already added from the other table.
                    foreach (DataRow lang in viewdt_contact.ToTable(true, "MessageCenterLang").Rows)
                    {
                        string lang_code = lang["MessageCenterLang"].ToString();

                        // Single quotes are doubled so that a code containing a quote stays a
                        // literal inside the filter expression.
                        if (dt_langauge.Select("LanguageCode = '" + lang_code.Replace("'", "''") + "'").Length == 0)
                        {
                            DataRow newRow = dt_langauge.NewRow();

                            newRow["LanguageCode"] = lang_code;

                            dt_langauge.Rows.Add(newRow);
                        }
                    }

                }

                // Student languages are merged in after the contacts, with the same duplicate
                // check.
                if (dt_students.Rows.Count > 0)
                {

                    DataView viewdt_students = new DataView(dt_students);
                    foreach (DataRow lang in viewdt_students.ToTable(true, "MessageCenterLang").Rows)
                    {
                        string lang_code = lang["MessageCenterLang"].ToString();

                        if (dt_langauge.Select("LanguageCode = '" + lang_code.Replace("'", "''") + "'").Length == 0)
                        {
                            DataRow newRow = dt_langauge.NewRow();

                            newRow["LanguageCode"] = lang_code;

                            dt_langauge.Rows.Add(newRow);
                        }
                    }
                }
            }

            //always include english
            var filterExpression = "LanguageCode = 'en-US'";

            // en-US is appended only if no recipient brought it, so the returned table is never
            // empty.
            if (dt_langauge.Select(filterExpression).Length == 0)
            {
                DataRow newRow2 = dt_langauge.NewRow();

                newRow2["LanguageCode"] = "en-US";

                dt_langauge.Rows.Add(newRow2);
            }
            
            return dt_langauge;
        }

        /// <summary>
        /// Overload that opens its own connection from TelmeLio.DataAccess.ConnectionString()
        /// before checking the setting.
        /// </summary>
        public static bool IsMultiLanguageClient()
        {
            var myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            return IsMultiLanguageClient(myConnection);
        }

        /// <summary>
        /// Returns true only when the IsMultiLanguageClient value of the settings loaded through
        /// this connection converts to true. That result decides whether GetDistinctLanguages reads
        /// recipient languages at all.
        /// </summary>
        public static bool IsMultiLanguageClient(MySqlConnection myConnection)
        {
            bool IsMultiLang = false;
            if (Convert.ToBoolean(PhoneSMS.LoadSettings(myConnection).IsMultiLanguageClient))
            {
                IsMultiLang = true;
            }

            return IsMultiLang;
        }


    }
}
