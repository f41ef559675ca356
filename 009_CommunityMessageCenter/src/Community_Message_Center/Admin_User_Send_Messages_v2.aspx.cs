/*
 * Runs an administrator page that composes a message and sends it to all contacts, to chosen
 * contacts or to chosen groups. The message is an email, a text, a phone message, a saved
 * recording, or a combination of email, text and phone. Client script keeps two codes in hidden
 * fields: hdn_message_type holds the type (E, T, P, R, or the combinations ET, EP, TP and A), and
 * hdn_message_recipients holds the audience (R, G, A or empty). The first load binds contacts,
 * groups and recordings, and may prefill the form from a logged message, a contact or a group
 * passed through Session. The compose, OK and per-type handlers copy editor text into preview
 * labels, and BuildMessagePreview then shows the tabs that fit the type. Preview and send both
 * first dry-run Message_Center.SendMessages with sendit false and go on only when a returned table
 * has rows; send then calls a per-type helper that rebuilds the data with sendit true.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using ZENRETIX.Material_UI_Controls;

using GalmeNia;
using BririVio;
using TelmeLio;
using BririVio.AddressParsing;
using Telerik.Web.UI.Calendar.AnimationSettings;
using EvroVex;




namespace Community_Message_Center
{
    public partial class Admin_User_Send_Messages_v2 : System.Web.UI.Page
    {
        /// <summary>
        /// Limit used by the characters-left counters of the text, phone and shared combined
        /// editors. With the limit at 1000, a 40-character message shows 960 left. It is public
        /// static and not readonly, so any assignment changes the limit for every request in the
        /// application domain.
        /// </summary>
        public static int max_msg_Length = 1000;
        /// <summary>
        /// Length at which a text counts as long. At 106 characters or more the long-text preview
        /// tab and warning are used, and at 105 or fewer the normal text tab. This matches the
        /// dialog wording about messages exceeding 105 characters.
        /// </summary>
        public static int longSms = 106;
        /// <summary>
        /// Does all its work on the first request only. Postbacks rely on view state for the bound
        /// lists and on the hidden fields for the chosen type and audience.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Sends visitors with no user id in Session to the login page, and signed-in
                // non-administrators to the default page. The 'as string' test treats a non-string
                // Session value as missing. Response.Redirect with one argument ends the response,
                // so none of the setup below runs for those visitors.
                if (string.IsNullOrEmpty(Session["UserAutoSequenceID"] as string)) { Response.Redirect("~/Login.aspx"); }else if (Convert.ToInt32(Session["IsAdministrator"]) == 0) { Response.Redirect("~/Default.aspx"); }

                // Contacts and groups are bound before DuplicateMessage runs, so the ids it puts
                // into ms_contact and ms_groups refer to items already in the selectors.
                LoadContacts();
                LoadGroups();

                // Recordings are listed before duplication. A cloned recording message then
                // rebuilds this list with its own URL selected; BuildSavedMessaged clears the list
                // on each call.
                BuildSavedMessaged();
                // sourcePage says where the administrator came from: Log, Contact or Group. It is
                // blanked after use so that a later plain visit does not prefill again.
                if (!string.IsNullOrEmpty(Session["sourcePage"] as string))
                {
                    DuplicateMessage(Session["sourcePage"].ToString());
                    Session["sourcePage"] = ""; // clean out the source.
                }

                // Makes the preview button call the client validate() first. A false result
                // cancels the postback.
                btn_preview.Attributes["onclick"] = "return validate();";

                // Finds the current school year. The building specs read below are for index 0 of
                // that year, and only the license name from them is used, for the sample text
                // header.
                string schoolYear = ""; short intyear = 0;
                MySqlConnection myConn99 = new MySqlConnection(DataAccess.ConnectionString());
                Common_thread_safe.GetCurrentYearVars(out schoolYear, out intyear, myConn99);
                Lic_Specs_thread_safe.SchoolSpecsData uspecs = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, schoolYear, myConn99);

                lbl_sms_Client_name.Text = uspecs.lic_Name.ToString();
                // Shows the site root in the text preview, next to the client name.
                lbl_sms_Client_siteAddress.Text = Material_UI_Helpers.GetSiteRoot(HttpContext.Current);
                // The long-text preview's sender line is the license name followed by the opt-out
                // wording.
                lbl_long_sms_area_subject_data.Text = lbl_sms_Client_name.Text + " Message Txt STOP to opt-out";
                // Stops the scheduler from offering past dates. The MM/dd/yyyy format is the same
                // date pattern that LoadMessagingData and ValidateDateTime parse.
                send_datepicker.MinDate = DateTime.Now.ToString("MM/dd/yyyy");

            }

        }
        /// <summary>
        /// Refills the saved-recording radio list from phone_saved_recordings, newest UpdateDate
        /// first, skipping rows whose name is null or empty. Each item's text is a name span
        /// followed by an HTML audio player, and its value is the row's AutoSequenceID. The row
        /// whose URL equals recordURL is selected; if none matches, the first (newest) row is.
        /// hdn_recording receives the selected index, that is the position in the list, not the id.
        /// With no rows the empty-state div is shown instead and nothing is selected.
        /// </summary>
        public void BuildSavedMessaged(string recordURL = "")
        {
            rbl_SavedMessages.Items.Clear();
            Boolean resetSelectedRecording = true;
            string Table = "phone_saved_recordings";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , RecordingName , RecordingID , RecordURL , UpdateDate FROM " + Table + " WHERE RecordingName IS NOT NULL AND RecordingName != '' ORDER BY UpdateDate DESC;");

            // The branch decides which of the two divs is visible; the list itself was cleared
            // above in either case.
            if (dt.Rows.Count > 0)
            {
                div_noRecordings.Visible = false;
                div_recordings.Visible = true;
                // A single recording gets a natural height; two or more share a fixed 180px box.
                if (dt.Rows.Count == 1)
                {
                    div_recordings.Style.Add("height", "auto");
                }
                else
                {
                    div_recordings.Style.Add("height", "180px");
                }

                // Items are added in row order into a cleared list, so Items[i] below is always
                // the item for row i.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The player id embeds the row id so that each audio element on the page is
                    // distinct. RecordUrl is spelled with different casing than the selected
                    // RecordURL column. DataTable column lookup falls back to a case-insensitive
                    // match when no exact name exists, so both spellings reach the same column.
                    string audioEl = "<audio id='player" + dt.Rows[i]["AutoSequenceID"].ToString() + "' " +
                    "src='" + dt.Rows[i]["RecordUrl"].ToString() + "' controlsList='noplaybackrate nodownload nofullscreen' " +
                    "type='audio/mp3' controls='controls'></audio>";
                    rbl_SavedMessages.Items.Add(new ListItem("<span>" + dt.Rows[i]["RecordingName"].ToString() + "</span>" + audioEl, dt.Rows[i]["AutoSequenceID"].ToString()));
                    // The empty check keeps the default argument from matching a row whose stored
                    // URL is blank.
                    if (recordURL != "" && recordURL == dt.Rows[i]["RecordURL"].ToString())
                    {
                        rbl_SavedMessages.Items[i].Selected = true;
                        // Stores the list position of the match in hdn_recording;
                        // resetSelectedRecording then stays false so the fallback does not
                        // override it.
                        hdn_recording.Value = rbl_SavedMessages.SelectedIndex.ToString();
                        resetSelectedRecording = false;
                    }
                }
                // Falls back to the newest recording, so the list always has a selection when it
                // has rows. This also covers a recordURL that no longer appears in the table.
                if (resetSelectedRecording == true)
                {
                    rbl_SavedMessages.Items[0].Selected = true;
                    hdn_recording.Value = rbl_SavedMessages.SelectedIndex.ToString();
                }
            }
            else
            {
                div_noRecordings.Visible = true;
                div_recordings.Visible = false;
            }

        }
        /// <summary>
        /// Prefills the composer from Session according to sourcePage. Log reloads a stored message
        /// by MessageType and MessageID: its title, type code, content and audience. It then queues
        /// client scripts that tick the matching checkboxes and radio buttons once the page has
        /// loaded. Contact and Group preselect one contact or one group as the audience. Each
        /// Session key read here is blanked afterwards so the prefill happens once. An unknown
        /// sourcePage only relabels the compose button.
        /// </summary>
        private void DuplicateMessage(string sourcePage)
        {
            string messageTable = "community_message_center_email_messages";
            string messageInfoTable = "community_message_center_messages";
            string messageReceipentsTable = "community_message_center_recipients";

            // Set before the switch, so every source, even an unknown one or a Log entry that
            // fails to load, leaves the button reading as an edit.
            btn_Compose.Text = "Edit message";

            switch (sourcePage)
            {
                case "Log":
                    // Both keys must be non-empty strings. They are blanked before the id is
                    // parsed, so an id that fails to parse is still consumed.
                    if (!string.IsNullOrEmpty(Session["MessageType"] as string) && !string.IsNullOrEmpty(Session["MessageID"] as string))
                    {
                        string type = Session["MessageType"].ToString();
                        string messageID = Session["MessageID"].ToString();
                        Session["MessageType"] = "";
                        Session["MessageID"] = "";
                        int parsedMessageID;
                        // A non-numeric id leaves the switch with nothing prefilled. Only an id
                        // that parses as an int goes on to be placed in the query text.
                        if (!int.TryParse(messageID, out parsedMessageID))
                        {
                            break;
                        }
                        string strSelect = "";
                        // Type 5 messages are read from the email table with their subject,
                        // reply-to, cc and bcc columns; every other type is read from the general
                        // message table. The subquery gathers that message's recipient ids into
                        // one comma-separated RecipientsIDs string. The LEFT JOIN keeps the
                        // message even when it has no recipient rows; SenderType and RecipientsIDs
                        // are then null, and ToString turns them into empty strings.
                        if (type == "5")
                        {
                            strSelect = "SELECT em.AutoSequenceID, em.Title, em.Subject, em.Reply_to_email, em.Cc_email_address, em.Bcc_email, " +
                            "em.Message_Body AS message, r.SenderType, r.RecipientsIDs " +
                            "FROM " + messageTable + " em " +
                            "LEFT JOIN (SELECT MessageID, SenderType, GROUP_CONCAT(RecipientID) AS RecipientsIDs " +
                            "FROM " + messageReceipentsTable + " WHERE MessageType = '5' AND MessageID = " + messageID + ") AS r ON r.MessageID = em.AutoSequenceID " +
                            "WHERE AutoSequenceID = '" + messageID + "'; ";
                        }
                        else
                        {
                            strSelect = "SELECT m.AutoSequenceID, m.Title, m.message, m.recordingUrl, r.SenderType, r.RecipientsIDs " +
                            " FROM " + messageInfoTable + " m " +
                            "LEFT JOIN (SELECT MessageID, SenderType, GROUP_CONCAT(RecipientID) AS RecipientsIDs " +
                            "FROM " + messageReceipentsTable + " WHERE MessageType != '5' AND MessageID = " + messageID + ") AS r ON r.MessageID = m.AutoSequenceID " +
                            "WHERE AutoSequenceID = '" + messageID + "'; ";
                        }
                        DataTable data = DataAccess.RunSqlQuerywithDataTable(strSelect);
                        // With no matching row, nothing past the button label is prefilled.
                        if (data.Rows.Count > 0)
                        {
                            string recipientIDs = "";
                            // Maps the stored numeric type to the page's letter code: 1 is text
                            // (T), 2 phone (P), 3 recording (R) and 5 email (E). Any other number
                            // sets no type and no checkbox script, but the title and audience are
                            // still restored.
                            switch (type)
                            {
                                case "1":
                                    hdn_message_type.Value = "T";
                                    // The chained assignment gives the preview label, the editor
                                    // box and the hidden copy the same text. LoadSelectMessageType
                                    // later refills the editor from the label, so the two stay in
                                    // step.
                                    lbl_sms_area_subject_data.Text = txt_SMSMessage.Text = hdn_SMSMessage.Value = data.Rows[0]["message"].ToString();
                                    BuildMessagePreview();
                                    // Despite its name, recipientIDs holds a jQuery fragment that
                                    // ticks the type checkbox. It is spliced into the second
                                    // startup script below.
                                    recipientIDs = "$('#checkbox_Text').prop('checked', true); ";
                                    up_text_message.Update();
                                    break;
                                case "2":
                                    hdn_message_type.Value = "P";
                                    // For phone messages the stored text goes to the phone preview
                                    // label, its editor and its hidden copy.
                                    lbl_text_area_subject_data.Text = txt_PhoneMessage.Text = hdn_PhoneMessage.Value = data.Rows[0]["message"].ToString();
                                    BuildMessagePreview();
                                    recipientIDs = "$('#checkbox_Phone').prop('checked', true); ";
                                    up_phone.Update();
                                    break;
                                case "3":
                                    hdn_message_type.Value = "R";
                                    // Rebuilds the recording list with the stored URL selected. If
                                    // that URL is no longer listed, the newest recording is
                                    // selected instead.
                                    BuildSavedMessaged(data.Rows[0]["recordingUrl"].ToString());
                                    BuildMessagePreview();
                                    recipientIDs = "$('#checkbox_Recording').prop('checked', true); ";
                                    up_recording.Update();
                                    break;
                                case "5":
                                    hdn_message_type.Value = "E";
                                    // The stored reply-to, cc, bcc and subject each fill an editor
                                    // box and its hidden copy. LoadSelectMessageType restores cc
                                    // and bcc from the hidden copies when the email window
                                    // reopens.
                                    txt_reply_to_address.Text = hdn_replyTo.Value = data.Rows[0]["Reply_to_email"].ToString();
                                    txt_cc.Text = hdn_cc.Value = data.Rows[0]["Cc_email_address"].ToString();
                                    txt_bcc.Text = hdn_bcc.Value = data.Rows[0]["Bcc_email"].ToString();
                                    lbl_email_area_subject_data.Text = txt_email_subject.Text = hdn_Subject.Value = data.Rows[0]["Subject"].ToString();
                                    // The body HTML goes into the preview div; BuildMessagePreview
                                    // then copies that HTML into the rich editor.
                                    email_area_message_data.InnerHtml = data.Rows[0]["message"].ToString();
                                    BuildMessagePreview();
                                    recipientIDs = "$('#checkbox_Email').prop('checked', true); ";
                                    up_email.Update();
                                    break;
                                default:
                                    break;
                            }
                            txt_Message_Title.Text = data.Rows[0]["Title"].ToString();

                            string select = "";
                            // The stored SenderType becomes the audience code. G selects groups
                            // and R selects individual contacts. An empty value, which is also
                            // what a message without recipient rows yields, selects all contacts.
                            // Any other code leaves select empty, so no audience script is queued.
                            hdn_message_recipients.Value = data.Rows[0]["SenderType"].ToString();
                            // A stored "12,40" gives the ids "12" and "40". An empty string splits
                            // into one empty element, so the array is never empty.
                            string[] recipients = data.Rows[0]["RecipientsIDs"].ToString().Split(',');
                            if (hdn_message_recipients.Value == "G")
                            {
                                // The selector's Value takes a list of objects; each id string is
                                // added unchanged.
                                List<object> groupsToMultiSelect = new List<object>();
                                foreach (var recipient in recipients)
                                {
                                    groupsToMultiSelect.Add(recipient);
                                }
                                ms_groups.Value = groupsToMultiSelect;
                                select = "radio_Groups";
                            }
                            else if (hdn_message_recipients.Value == "R")
                            {

                                List<object> contactsToMultiSelect = new List<object>();
                                foreach (var recipient in recipients)
                                {
                                    contactsToMultiSelect.Add(recipient);
                                }
                                ms_contact.Value = contactsToMultiSelect;
                                select = "radio_Individual";
                            }
                            else if (hdn_message_recipients.Value == "")
                            {
                                select = "radio_All_contacts";
                            }
                            if (select != "")
                            {
                                // The script adds itself to Sys.Application's load event and
                                // removes itself on its first run, so it fires once after the page
                                // has loaded. It ticks the chosen audience radio and then runs the
                                // client Show/Hide functions that redraw the title and recipient
                                // panels. A second registration with the same type and key in one
                                // request is ignored by ScriptManager.
                                string s1 = "function SetFieldsForClone(){ $('#" + select + "').prop('checked', true); Title_Text_Length(); ShowHideMessageTitle(); ShowHideMessageRecipients(); ShowHideRecipientsStuff(); Sys.Application.remove_load(SetFieldsForClone);}Sys.Application.add_load(SetFieldsForClone);";
                                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "SetFieldsForClone", s1, true);
                            }
                            if (recipientIDs != "")
                            {
                                // Registered under its own key so it runs alongside the audience
                                // script. It ticks the type checkbox taken from recipientIDs and
                                // redraws the type panels.
                                string s2 = "function SetMsgTypeFieldsForClone(){ " + recipientIDs + " ShowHideMessageType(); ShowHideMsgTypeStuff(); Sys.Application.remove_load(SetMsgTypeFieldsForClone);}Sys.Application.add_load(SetMsgTypeFieldsForClone);";
                                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "SetMsgTypeFieldsForClone", s2, true);
                            }
                        }
                    }
                    break;
                case "Contact":
                    // The RefNumber in Session becomes the only chosen contact, and the audience
                    // becomes individual contacts (R).
                    if (!string.IsNullOrEmpty(Session["RefNumber"] as string))
                    {
                        hdn_message_recipients.Value = "R";
                        BuildMessagePreview();
                        List<object> list = new List<object>();
                        list.Add(Session["RefNumber"].ToString());
                        ms_contact.Value = list;
                        Session["RefNumber"] = ""; // clean out referring number.

                        // One-shot load script that ticks the individual radio and shows the
                        // contact picker, with the same add and remove pattern as above.
                        string s3 = "function SetToContacts(){ $('#radio_Individual').prop('checked', true); ShowHideMessageRecipients(); ShowHideRecipientsStuff(); Sys.Application.remove_load(SetToContacts);}Sys.Application.add_load(SetToContacts);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "SetToContacts", s3, true);
                    }
                    break;
                case "Group":
                    // The groupNum in Session becomes the only chosen group, and the audience
                    // becomes groups (G).
                    if (!string.IsNullOrEmpty(Session["groupNum"] as string))
                    {
                        hdn_message_recipients.Value = "G";
                        BuildMessagePreview();
                        List<object> groupList = new List<object>();
                        groupList.Add(Session["groupNum"].ToString());
                        ms_groups.Value = groupList;
                        Session["groupNum"] = ""; // clean out referring number. 

                        // One-shot load script that ticks the groups radio and shows the group
                        // picker.
                        string s4 = "function SetToGroups(){ $('#radio_Groups').prop('checked', true); ShowHideMessageRecipients(); ShowHideRecipientsStuff(); Sys.Application.remove_load(SetToGroups);}Sys.Application.add_load(SetToGroups);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "SetToGroups", s4, true);
                    }
                    break;
                default:
                    break;
            }
            // Marks the message area panel for refresh so the prefilled preview reaches the
            // browser.
            up_message_area.Update();
        }
        /// <summary>
        /// Binds every verified, undeleted user to the contact selector, ordered by last name and
        /// then first name. FullName is the first and last name joined by one space.
        /// GetMultiSelectListAsString later reads each item's Text and Value from this binding.
        /// </summary>
        protected void LoadContacts()
        {
            string messageUsrTable = "Community_Message_Center_Users";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT c.UserAutoSequenceID, CONCAT(c.FirstName, ' ', c.LastName) AS FullName " +
                                                                "FROM " + messageUsrTable + " c " +
                                                                "WHERE c.IsVerified = 1 AND c.IsDeleted = 0 ORDER BY c.LastName, c.FirstName;");

            ms_contact.DataSource = dt;
            ms_contact.DataBind();
        }
        /// <summary>
        /// Binds undeleted groups that have at least one membership row. The LEFT JOIN counts the
        /// membership rows of each group, and HAVING Members &gt; 0 drops the empty ones. Rows are
        /// grouped by GroupName, so groups that share a name fold into a single row.
        /// </summary>
        protected void LoadGroups()
        {
            string messageGrpTable = "Community_Message_Center_Groups";
            string messageUsrGrpTable = "Community_Message_Center_User_Groups";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT g.AutoSequenceID AS GroupAutoSequenceID, g.GroupName AS GroupName, COUNT(ug.AutoSequenceID) AS Members " +
                                                               "FROM " + messageGrpTable + " g LEFT JOIN " + messageUsrGrpTable + " ug ON ug.GroupID = g.AutoSequenceID WHERE g.IsDeleted = 0 " +
                                                               "GROUP BY g.GroupName HAVING Members > 0 ORDER BY g.GroupName; ");
            ms_groups.DataSource = dt;
            ms_groups.DataBind();
        }
        /// <summary>
        /// Reopens the editor window for whatever type hdn_message_type holds.
        /// </summary>
        protected void btn_Compose_Click(object sender, EventArgs e)
        {
            LoadSelectMessageType();
        }
        /// <summary>
        /// Reopens the editor dialog that fits hdn_message_type, first copying the current preview
        /// text back into that editor so editing resumes from what the preview shows. The reply-to
        /// default is the user's email from Session, or the reply_to_address_Cookie value when that
        /// cookie exists. It is applied only when the reply-to box is empty. Each branch queues a
        /// one-shot client script that opens the window and then rebuilds the preview. An empty or
        /// unknown type opens nothing but still relabels and enables the compose button.
        /// </summary>
        protected void LoadSelectMessageType()
        {
            string userEmail = (Session["UserEmail"] != null ? Session["UserEmail"].ToString() : "");
            HttpCookie cookie = Request.Cookies["reply_to_address_Cookie"];
            if (cookie != null)
            {
                // The cookie wins over the Session email, even when Session has one.
                userEmail = cookie.Value.ToString();
            }
            if (hdn_message_type.Value == "E")
            {
                // cc and bcc come back from the hidden copies, and the subject from the preview
                // label.
                txt_cc.Text = hdn_cc.Value;
                txt_bcc.Text = hdn_bcc.Value;
                txt_email_subject.Text = lbl_email_area_subject_data.Text;
                text_editor_EmailBody.EditorContent = text_editor_EmailBody.EditorContent;
                // Only an empty reply-to box gets the default, so an address the admin typed is
                // kept. The hidden copy is updated together with the box.
                if (txt_reply_to_address.Text.Length == 0)
                {
                    txt_reply_to_address.Text = hdn_replyTo.Value = userEmail;
                    up_email.Update();
                }
                Master.FindControl("hdn_screen_width");
                string s1 = "function f(){OpenEmailWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenContacts", s1, true);
                BuildMessagePreview();
            }
            else if (hdn_message_type.Value == "T")
            {
                txt_SMSMessage.Text = lbl_sms_area_subject_data.Text;
                // The text counter shows the characters remaining: a 120-character message reads
                // "880 character(s) left".
                lbl_SMSCharLeft.Text = (max_msg_Length - txt_SMSMessage.Text.Length).ToString() + " character(s) left";
                string s1 = "function f(){OpenTextWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenContacts", s1, true);
                // The phone-shaped preview box is hidden while the text is empty and shown once
                // there is any text.
                if (txt_SMSMessage.Text.Length == 0)
                {
                    device_textarea.Attributes.Add("style", "display:none");
                }
                else
                {
                    device_textarea.Attributes.Add("style", "display:block");
                }
                BuildMessagePreview();
            }
            else if (hdn_message_type.Value == "P")
            {
                txt_PhoneMessage.Text = lbl_text_area_subject_data.Text;
                // The phone counter uses remaining/limit form, so 250 characters reads "750/1000".
                lbl_TxtCharLeft.Text = (max_msg_Length - txt_PhoneMessage.Text.Length).ToString() + "/" + max_msg_Length.ToString();
                string s1 = "function f(){OpenPhoneWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenGroups", s1, true);
                BuildMessagePreview();
            }
            else if (hdn_message_type.Value == "R")
            {
                // A recording has no text to restore; the window shows the radio list built by
                // BuildSavedMessaged.
                string s1 = "function f(){OpenRecordingWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenGroups", s1, true);
                BuildMessagePreview();
            }
            else if (hdn_message_type.Value == "ET")
            {
                // The combined types share one editor. The subject comes from the email preview
                // label and the body from the text preview label, which btn_SendMultiMessage_Click
                // had filled with the shared body.
                txt_Subject.Text = lbl_email_area_subject_data.Text;
                txt_message.Text = lbl_sms_area_subject_data.Text;
                if (txt_Reply_To.Text.Length == 0)
                {
                    txt_Reply_To.Text = hdn_replyTo.Value = userEmail;
                    up_EmailTextPhone.Update();
                }
                // ET, EP and TP show the same remaining/limit counter as the phone editor. The A
                // branch below sets no counter.
                lbl_multilength.Text = (max_msg_Length - txt_message.Text.Length).ToString() + "/" + max_msg_Length.ToString();
                // The type code is passed to the client function so one window can serve every
                // combination.
                string s1 = "function f(){OpenEmailTextPhoneWindow('ET'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenGroups", s1, true);
                BuildMessagePreview();
            }
            else if (hdn_message_type.Value == "EP")
            {
                txt_Subject.Text = lbl_email_area_subject_data.Text;
                txt_message.Text = lbl_sms_area_subject_data.Text;
                if (txt_Reply_To.Text.Length == 0)
                {
                    txt_Reply_To.Text = hdn_replyTo.Value = userEmail;
                    up_EmailTextPhone.Update();
                }
                lbl_multilength.Text = (max_msg_Length - txt_message.Text.Length).ToString() + "/" + max_msg_Length.ToString();
                string s1 = "function f(){OpenEmailTextPhoneWindow('EP'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenGroups", s1, true);
                BuildMessagePreview();
            }
            else if (hdn_message_type.Value == "TP")
            {
                txt_Subject.Text = lbl_email_area_subject_data.Text;
                txt_message.Text = lbl_sms_area_subject_data.Text;
                if (txt_Reply_To.Text.Length == 0)
                {
                    txt_Reply_To.Text = hdn_replyTo.Value = userEmail;
                    up_EmailTextPhone.Update();
                }
                lbl_multilength.Text = (max_msg_Length - txt_message.Text.Length).ToString() + "/" + max_msg_Length.ToString();
                string s1 = "function f(){OpenEmailTextPhoneWindow('TP'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenGroups", s1, true);
                BuildMessagePreview();
            }
            else if (hdn_message_type.Value == "A")
            {
                txt_Subject.Text = lbl_email_area_subject_data.Text;
                txt_message.Text = lbl_sms_area_subject_data.Text;
                if (txt_Reply_To.Text.Length == 0)
                {
                    txt_Reply_To.Text = hdn_replyTo.Value = userEmail;
                    up_EmailTextPhone.Update();
                }
                // Same as the other combinations, but without a counter.
                string s1 = "function f(){OpenEmailTextPhoneWindow('A'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenGroups", s1, true);
                BuildMessagePreview();
            }

            // Runs for every type code, including unknown ones.
            btn_Compose.Text = "Edit message";
            btn_Compose.Enabled = true;
            up_message_type.Update();
        }
        /// <summary>
        /// Hides all five preview tabs and all six preview areas by replacing their inline style
        /// attribute. Callers then reshow only what they need. Because the whole attribute is
        /// replaced, any other inline style on these elements is lost.
        /// </summary>
        protected void RemovePreviewStyles()
        {
            tab_email.Attributes.Add("style", "display:none");
            tab_Text.Attributes.Add("style", "display:none");
            tab_long_Text.Attributes.Add("style", "display:none");
            tab_Phone.Attributes.Add("style", "display:none");
            tab_Recording.Attributes.Add("style", "display:none");
            div_email_area.Attributes.Add("style", "display:none");
            div_sms_area.Attributes.Add("style", "display:none");
            div_text_area.Attributes.Add("style", "display:none");
            div_recording_area.Attributes.Add("style", "display:none");
            div_long_sms_text_area.Attributes.Add("style", "display:none");
            div_long_sms_area.Attributes.Add("style", "display:none");
        }

        /// <summary>
        /// Hides every preview element, then shows what fits hdn_message_type. Single types mark
        /// their tab active and display their area. For combinations, the first channel in email,
        /// text, phone order gets the active tab and the visible area, and the other channels only
        /// show their tabs: ET, EP and A display the email area, TP the text area. Text against
        /// long text is decided by txt_SMSMessage: 106 characters or more chooses the long tab. An
        /// unknown type leaves everything hidden.
        /// </summary>
        protected void BuildMessagePreview()
        {
            RemovePreviewStyles();
            if (hdn_message_type.Value == "E")
            {
                // In email mode the rich editor is reloaded from the preview HTML, so the editor
                // reopens with what the preview shows.
                text_editor_EmailBody.EditorContent = email_area_message_data.InnerHtml;
                tab_email.Attributes.Add("style", "display:flex");
                tab_email.Attributes.Add("class", "preview_tab active");
                div_email_area.Attributes.Add("style", "display:block");
            }
            else if (hdn_message_type.Value == "T")
            {
                // A 106-character text picks the long tab; 105 picks the normal one.
                if (txt_SMSMessage.Text.Length >= longSms)
                {
                    tab_long_Text.Attributes.Add("style", "display:flex");
                    tab_long_Text.Attributes.Add("class", "preview_tab active");
                    div_long_sms_area.Attributes.Add("style", "display:block");
                }
                else
                {
                    tab_Text.Attributes.Add("style", "display:flex");
                    tab_Text.Attributes.Add("class", "preview_tab active");
                    div_sms_area.Attributes.Add("style", "display:block");
                }
            }
            else if (hdn_message_type.Value == "P")
            {
                tab_Phone.Attributes.Add("style", "display:flex");
                tab_Phone.Attributes.Add("class", "preview_tab active");
                div_text_area.Attributes.Add("style", "display:block");
            }
            else if (hdn_message_type.Value == "R")
            {
                tab_Recording.Attributes.Add("style", "display:flex");
                tab_Recording.Attributes.Add("class", "preview_tab active");
                div_recording_area.Attributes.Add("style", "display:block");
            }
            else if (hdn_message_type.Value == "ET")
            {
                tab_email.Attributes.Add("style", "display:flex");
                tab_email.Attributes.Add("class", "preview_tab active");
                // In the combinations this length test still reads the single-text box,
                // txt_SMSMessage, not the shared editor.
                if (txt_SMSMessage.Text.Length >= longSms)
                {
                    tab_long_Text.Attributes.Add("style", "display:flex");
                }
                else
                {
                    tab_Text.Attributes.Add("style", "display:flex");
                }
                div_email_area.Attributes.Add("style", "display:block");
            }
            else if (hdn_message_type.Value == "EP")
            {
                tab_email.Attributes.Add("style", "display:flex");
                // Only the active tab gets the active class; the other tabs shown here keep
                // whatever class they already had.
                tab_email.Attributes.Add("class", " preview_tab active");
                tab_Phone.Attributes.Add("style", "display:flex");
                div_email_area.Attributes.Add("style", "display:block");
            }
            else if (hdn_message_type.Value == "TP")
            {
                if (txt_SMSMessage.Text.Length >= longSms)
                {
                    tab_long_Text.Attributes.Add("style", "display:flex");
                    tab_long_Text.Attributes.Add("class", "preview_tab active");
                    div_long_sms_area.Attributes.Add("style", "display:block");
                }
                else
                {
                    tab_Text.Attributes.Add("style", "display:flex");
                    tab_Text.Attributes.Add("class", "preview_tab active");
                    div_sms_area.Attributes.Add("style", "display:block");
                }
                tab_Phone.Attributes.Add("style", "display:flex");
            }
            else if (hdn_message_type.Value == "A")
            {
                tab_email.Attributes.Add("style", "display:flex");
                tab_email.Attributes.Add("class", "preview_tab active");
                tab_Phone.Attributes.Add("style", "display:flex");
                if (txt_SMSMessage.Text.Length >= longSms)
                {
                    tab_long_Text.Attributes.Add("style", "display:flex");
                }
                else
                {
                    tab_Text.Attributes.Add("style", "display:flex");
                }
                div_email_area.Attributes.Add("style", "display:block");
            }
            // Refreshes the message area panel so the new tab styles are sent on a partial
            // postback.
            up_message_area.Update();
        }
        /// <summary>
        /// Turns the group (G) or contact (R) selection into two forms. It returns a
        /// comma-separated id string, and writes a semicolon-separated, sorted name list to
        /// lbl_details_who and lbl_who_more_details. Each selected value is looked up among the
        /// selector's items to get its display text. For example, contacts 7 "Ann Lee" and 3 "Bo
        /// Adams" return "7,3" and show "Bo Adams; Ann Lee". Any other code, or an empty selection,
        /// returns an empty string and blanks lbl_who_more_details; callers treat that as "no
        /// recipient".
        /// </summary>
        private string GetMultiSelectListAsString(string senderType)
        {
            string results1 = "";
            string results2 = "";
            if (senderType == "G")
            {
                int count = 0;
                if (ms_groups.Value.Count() > 0){
                    foreach (var item in ms_groups.Value)
                    {
                        MultiSelectItem grp = ms_groups.Items.FindChildByValue(item.ToString());
                        // Ids keep their selection order; only the name list is sorted afterwards.
                        results1 = results1 + grp.Value + ",";
                        results2 = results2 + grp.Text + "; ";
                        count++;
                    }
                    // The Count check above means the loop ran at least once, so there is always
                    // one trailing comma, and below one trailing "; " (two characters) to remove.
                    results1 = results1.Remove(results1.Length - 1, 1);
                    results2 = results2.Remove(results2.Length - 2);
                    results2 = AlphabetizeGroups(results2);
                    lbl_details_who.Text = results2;
                }
            }
            else if (senderType == "R")
            {
                int count = 0;
                if (ms_contact.Value.Count() > 0)
                {
                    foreach (var item in ms_contact.Value)
                    {
                        MultiSelectItem contact = ms_contact.Items.FindChildByValue(item.ToString());
                        results1 = results1 + contact.Value + ",";
                        results2 = results2 + contact.Text + "; ";
                        count++;
                    }
                    results1 = results1.Remove(results1.Length - 1, 1);
                    results2 = results2.Remove(results2.Length - 2);
                    // Contact names are sorted by last name; group names below are sorted as whole
                    // names.
                    results2 = AlphabetizeByLastName(results2);
                    lbl_details_who.Text = results2;
                }
            }
            lbl_who_more_details.Text = results2;
            return results1;
        }
        /// <summary>
        /// Splits on ';', trims each name and orders by its last space-separated word, so "Mary Ann
        /// Smith" sorts under Smith. OrderBy is stable, so names sharing a last word keep their
        /// incoming order. The string comparison uses the current culture. The result is rejoined
        /// with "; ".
        /// </summary>
        private string AlphabetizeByLastName(string nameList)
        {
            var nameArray = nameList.Split(';')
                .Select(n => n.Trim())
                .ToList();


            var sortedNames = nameArray
                .OrderBy(n => n.Split(' ').Last())
                .ToList();

            return string.Join("; ", sortedNames);
        }
        /// <summary>
        /// Uses the same split, trim and rejoin as AlphabetizeByLastName, but orders each trimmed
        /// group name as a whole with the current culture's comparison.
        /// </summary>
        private string AlphabetizeGroups(string groupList)
        {
            var groupArray = groupList.Split(';')
                .Select(g => g.Trim())
                .ToList();


            var sortedGroups = groupArray
                .OrderBy(g => g)
                .ToList();
            return string.Join("; ", sortedGroups);
        }
        /// <summary>
        /// Builds the object handed to Message_Center.SendMessages from the form. It carries the
        /// sendit flag as text ("True" or "False"), the cleaned title, the type code, the sender
        /// identity, the school year and the audience code. It also carries the resolved recipient
        /// ids, the scheduled time and the content fields that fit the type. Preview and the send
        /// dry-run pass false; the per-type send helpers pass true. Fields a type does not use are
        /// left unset.
        /// </summary>
        protected CalneRex.MessageCenter.SendMessageClass LoadMessagingData(bool sendIt)
        {
            CalneRex.MessageCenter.SendMessageClass myData = new CalneRex.MessageCenter.SendMessageClass();
            myData.sendit = sendIt.ToString();
            myData.message_title = Common_thread_safe.StringCleaner(txt_Message_Title.Text);
            myData.selectedMesgType = hdn_message_type.Value.ToString();
            // Every type except pure email, including the combinations, sets email_primary_contact
            // to "True"; pure email leaves it unset.
            if (myData.selectedMesgType != "E")
            {
                myData.email_primary_contact = true.ToString();
            }

            // A signed-in user supplies the sender name and id. UserAutoSequenceID is read without
            // its own null check, so it is expected whenever UserName is set. Without UserName, a
            // fixed sender name and the id "0" are used.
            if (Session["UserName"] != null)
            {
                myData.ZENRETIXUserName = Session["UserName"].ToString();
                myData.ZENRETIXUserID = Session["UserAutoSequenceID"].ToString();
            }
            else
            {
                myData.ZENRETIXUserName = "Community Messenger";
                myData.ZENRETIXUserID = "0";
            }

            // The building number is always the fixed code "000" on this page.
            myData.buildingNum = "000";

            // Community message center need current school year 
            string schoolYear = ""; short intyear = 0;
            MySqlConnection myConn99 = new MySqlConnection(DataAccess.ConnectionString());
            Common_thread_safe.GetCurrentYearVars(out schoolYear, out intyear, myConn99);
            short g99 = intyear;
            // Formats the start year and the following year as two two-digit parts. A year value
            // ending in 24 gives "2425", and one ending in 99 gives "9900" because the following
            // value ends in 00.
            myData.current_school_year = String.Format("{0:00}{1:00}", g99 % 100, (g99 + 1) % 100);

            // The audience code decides below how recipient ids are resolved.
            myData.selected = hdn_message_recipients.Value;

            // R copies the chosen contact ids straight through. G resolves the chosen groups to
            // their members with a parameterized query; DISTINCT lists a user who belongs to two
            // chosen groups only once. Any other audience, such as all contacts, leaves
            // select_student_id_list unset.
            switch (myData.selected)
            {
                case "R":
                    string userID1 = "";
                    string studentsList1 = "";
                    if (ms_contact.Value.Count() > 0)
                    {
                        foreach (var item in ms_contact.Value)
                        {
                            MultiSelectItem contact = ms_contact.Items.FindChildByValue(item.ToString());
                            userID1 = contact.Value;
                            studentsList1 = studentsList1 + userID1 + ",";
                        }
                        // Drops the trailing comma; the Count check guarantees there is one.
                        studentsList1 = studentsList1.Remove(studentsList1.Length - 1, 1);
                        myData.select_student_id_list = studentsList1;
                    }
                    break;
                case "G":
                    string studentTable = "Community_Message_Center_Users";
                    string userGroupTable = "Community_Message_Center_User_Groups";
                    string userID2 = "";
                    string studentsList2 = "";
                    string selectedGroups = "";
                    Dictionary<string, object> groupParameters = new Dictionary<string, object>();
                    if (ms_groups.Value.Count() > 0)
                    {
                        foreach (var item in ms_groups.Value)
                        {
                            MultiSelectItem grp = ms_groups.Items.FindChildByValue(item.ToString());
                            // Each group id gets its own placeholder, @g0, @g1 and so on, so two
                            // groups build "IN (@g0,@g1)" with their values bound separately.
                            string paramName = "@g" + groupParameters.Count.ToString();
                            groupParameters.Add(paramName, grp.Value);
                            selectedGroups = selectedGroups + paramName + ",";
                        }
                        selectedGroups = selectedGroups.Remove(selectedGroups.Length - 1, 1);
                        DataTable groupMembers = QueryWithParameters("SELECT DISTINCT u.UserAutoSequenceID FROM " + studentTable + " u JOIN " + userGroupTable + " ug ON u.UserAutoSequenceID = ug.UserAutoSequenceID " +
                        "WHERE ug.GroupID IN (" + selectedGroups + ");", groupParameters);
                        foreach (DataRow row in groupMembers.Rows)
                        {
                            userID2 = row["UserAutoSequenceID"].ToString();
                            studentsList2 = studentsList2 + userID2 + ",";
                        }

                        // Chosen groups with no members leave the list unset rather than empty.
                        if (studentsList2.Length > 0)
                        {
                            studentsList2 = studentsList2.Remove(studentsList2.Length - 1, 1);
                            myData.select_student_id_list = studentsList2;
                        }
                    }
                    break;
                default:
                    break;
            }

            DateTime tempDateTime = DateTime.Now;

            // Timing "1" means send later. The picker's MM/dd/yyyy date and hh:mm tt time, such as
            // "02:30 PM", are joined with a space and parsed exactly with the invariant culture.
            // Any other timing value keeps the current server time. A picker value in any other
            // format makes ParseExact throw FormatException.
            if (hdn_message_Timing.Value.ToString().Equals("1"))
            {
                String tempDate = send_datepicker.SelectedDate;
                String tempTime = send_timePicker.SelectedTime;
                tempDateTime = DateTime.ParseExact(tempDate + " " + tempTime, "MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);
            }

            // Written as yyyy-MM-dd with a 24-hour hour that is not zero-padded, so 2:30 PM
            // becomes 14:30:00 and 9 AM becomes 9:00:00.
            string dt = tempDateTime.ToString("yyyy-MM-dd H:mm:ss");
            myData.scheduledTime = dt;

            // Pure types take their content from their own editors. The combinations take
            // reply-to, subject and body from the shared editor, copy that body into every channel
            // they include, and blank cc and bcc. TP fills only the text and phone content and no
            // email fields.
            if (myData.selectedMesgType.Equals("E"))
            {
                myData.reply_to_address = txt_reply_to_address.Text;
                myData.subject = txt_email_subject.Text;
                myData.cc_email_address = txt_cc.Text;
                myData.bcc_email_address = txt_bcc.Text;
                myData.email_message = text_editor_EmailBody.EditorContent;
                // The email flag is the text "True", set on the pure email path only.
                myData.email_IsHTML = true.ToString();
            }
            else if (myData.selectedMesgType.Equals("T"))
            {
                myData.sms_message = txt_SMSMessage.Text;
            }
            else if (myData.selectedMesgType.Equals("P"))
            {
                myData.phone_message = txt_PhoneMessage.Text;
            }
            else if (myData.selectedMesgType.Equals("R"))
            {
                // send out the id associated to the selected message. 
                myData.recordingID = rbl_SavedMessages.SelectedValue.ToString();
            }
            else if (myData.selectedMesgType.Equals("A"))
            {
                // send the email 
                myData.reply_to_address = txt_Reply_To.Text;
                // The shared editor's subject and reply-to feed the email part of A; its one body
                // goes to all three channels.
                myData.subject = txt_Subject.Text;
                myData.cc_email_address = "";
                myData.bcc_email_address = "";
                myData.email_message = txt_message.Text;
                // send the sms
                myData.sms_message = txt_message.Text;
                // send the phone message
                myData.phone_message = txt_message.Text;
            }
            else if (myData.selectedMesgType.Equals("ET"))
            {
                // ET sends the same body as email and as text.
                myData.reply_to_address = txt_Reply_To.Text;
                myData.subject = txt_Subject.Text;
                myData.cc_email_address = "";
                myData.bcc_email_address = "";
                myData.email_message = txt_message.Text;
                // send the sms
                myData.sms_message = txt_message.Text;
            }
            else if (myData.selectedMesgType.Equals("EP"))
            {
                // EP sends the same body as email and as phone message.
                myData.reply_to_address = txt_Reply_To.Text;
                myData.subject = txt_Subject.Text;
                myData.cc_email_address = "";
                myData.bcc_email_address = "";
                myData.email_message = txt_message.Text;
                // send the phone message
                myData.phone_message = txt_message.Text;
            }
            else if (myData.selectedMesgType.Equals("TP"))
            {
                // send the sms
                myData.sms_message = txt_message.Text;
                // send the phone message
                myData.phone_message = txt_message.Text;
            }
            return myData;
        }
        /// <summary>
        /// Checks that there is an audience, fills the summary labels, and dry-runs SendMessages
        /// with sendit false to see whether anyone can receive the message. Combinations are tried
        /// one channel at a time, in email, text, phone order, stopping at the first that returns
        /// rows. A combination is previewable when at least one of its channels has a reachable
        /// recipient. On success it fills the timing labels and opens the preview panel; otherwise
        /// it shows a dialog saying no contact has the needed information.
        /// </summary>
        protected void btn_preview_Click(object sender, EventArgs e)
        {

            string userName = "Community Messenger";
            string recipients = hdn_message_recipients.Value.ToString();
            string multiSelectList = "";
            // Audience A needs no selection; every other code, including an empty one, must yield
            // at least one id. Example: audience G with no group chosen returns "", which shows
            // the select-a-recipient dialog and stops here.
            if (recipients != "A")
            {
                multiSelectList = GetMultiSelectListAsString(recipients);
                if (multiSelectList.Length == 0)
                {
                    string message = "Before you hit that preview button, please make sure to select a recipient.";
                    string key = "function f(){OpenDialogWindow('Rad_Window_Icon_sad_face', 'Oopsie!', '" + message + "', '312', '256'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", key, true);
                    return;
                }
            }
            else
            {
                lbl_details_who.Text = "All Contacts";
            }

            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
            // sendit is false for this check; the real sends later build their own data with true.
            CalneRex.MessageCenter.SendMessageClass sendProperties = LoadMessagingData(false);

            DataTable dt = new DataTable();
            bool isSend = false;
            // loadData is true on every SendMessages call in this page.
            bool loadData = true;

            if(hdn_message_type.Value == "A")
            {
                lbl_details_type.Text = "Email, Text, Phone";
            }
            else if (hdn_message_type.Value == "ET")
            {
                lbl_details_type.Text = "Email, Text";
            }
            else if (hdn_message_type.Value == "EP")
            {
                lbl_details_type.Text = "Email, Phone";
            }
            else if (hdn_message_type.Value == "TP")
            {
                lbl_details_type.Text = "Text, Phone";
            }
            else if (hdn_message_type.Value == "P")
            {
                lbl_details_type.Text = "Phone";
            }
            else if (hdn_message_type.Value == "T")
            {
                lbl_details_type.Text = "Text";
            }
            else if (hdn_message_type.Value == "E")
            {
                lbl_details_type.Text = "Email";
            }
            else if (hdn_message_type.Value == "R")
            {
                lbl_details_type.Text = "Recording";
                // The recording preview also loads the chosen recording's name and player into the
                // preview area.
                UpdateRecodingPreview();
            }

            // For combinations, sendProperties.selectedMesgType is overwritten with each single
            // channel in turn, so after this block it no longer holds the combination code;
            // hdn_message_type still does.
            if (hdn_message_type.Value == "A" || hdn_message_type.Value == "ET" || hdn_message_type.Value == "EP" || hdn_message_type.Value == "TP")
            {
                if (sendProperties.selectedMesgType.Equals("A"))
                {
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "E";
                        // Both DataView outputs are discarded; only the row count of dt decides
                        // success.
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "T";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "P";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                }
                else if (sendProperties.selectedMesgType.Equals("ET"))
                {
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "E";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "T";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                }
                else if (sendProperties.selectedMesgType.Equals("EP"))
                {
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "E";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "P";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                }
                else if (sendProperties.selectedMesgType.Equals("TP"))
                {
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "T";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "P";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                }
            }
            else
            {
                // A single type, recording included, is checked with one call.
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                if (dt.Rows.Count > 0)
                {
                    isSend = true;
                }
            }

            // ValidateDateTime is called here for the labels it fills; preview does not use its
            // result.
            if (isSend == true)
            {
                ValidateDateTime();
                up_message_area.Update();
                // One-shot load script that shows the preview panel after the partial postback.
                string s1 = "function f(){ShowHidePreview(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Preview", s1, true);
            }
            else
            {
                up_message_area.Update();
                string message = "Your message could not be sent. None of the contacts had the required information for your message type.";
                string key = "function f(){OpenDialogWindow('Rad_Window_Icon_sad_face', 'Oopsie!', '" + message + "', '436', '262'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", key, true);
            }

        }
        /// <summary>
        /// Copies the email editor into the preview: the reply-to as the From line, the subject,
        /// and the body HTML. The explicit show calls are replaced by BuildMessagePreview, which
        /// hides everything and reshows by type.
        /// </summary>
        protected void btn_OK_Email_Click(object sender, EventArgs e)
        {
            lbl_email_area_from_data.Text = txt_reply_to_address.Text;
            lbl_email_area_subject_data.Text = txt_email_subject.Text;
            email_area_message_data.InnerHtml = text_editor_EmailBody.EditorContent;
            tab_email.Attributes.Add("style", "display:flex");
            div_email_area.Attributes.Add("style", "display:block");
            BuildMessagePreview();
        }
        /// <summary>
        /// Copies the text box into the text preview. At 106 characters or more it also copies it
        /// to the long-text area and opens a dialog saying long texts go out as a link to a
        /// webpage. The closing BuildMessagePreview hides everything again and picks the long or
        /// short tab by the same length rule.
        /// </summary>
        protected void btn_SendSMS_Click(object sender, EventArgs e)
        {
            lbl_sms_area_subject_data.Text = txt_SMSMessage.Text;
            // Same empty and non-empty rule for the phone-shaped box as in LoadSelectMessageType.
            if (txt_SMSMessage.Text.Length == 0)
            {
                device_textarea.Attributes.Add("style", "display:none");
            }
            else
            {
                device_textarea.Attributes.Add("style", "display:block");
            }
            if (txt_SMSMessage.Text.Length >= longSms)
            {
                RemovePreviewStyles();
                lbl_long_sms_text_area.Text = txt_SMSMessage.Text;
                // The 105 in this wording matches longSms: 106 characters is the first length
                // treated as long.
                string message = "For successful delivery, long text messages exceeding 105 characters will be sent as a hyperlink to a webpage. Please refrain from sharing confidential information in your messages to prioritize security.";
                Material_UI_Helpers.OpenDialogWindow(Page, "Rad_Window_Icon_chatbubble", "Long text message", message, "336", "285");
                tab_long_Text.Attributes.Add("style", "display:flex");
                div_long_sms_area.Attributes.Add("style", "display:block");
            }
            else
            {
                tab_Text.Attributes.Add("style", "display:flex");
                div_sms_area.Attributes.Add("style", "display:block");
            }
            BuildMessagePreview();
        }
        /// <summary>
        /// Copies the phone editor into the phone preview label. The tab's display:block is
        /// replaced with flex by BuildMessagePreview.
        /// </summary>
        protected void btn_sendPhone_Click(object sender, EventArgs e)
        {
            lbl_text_area_subject_data.Text = txt_PhoneMessage.Text;
            tab_Phone.Attributes.Add("style", "display:block");
            div_text_area.Attributes.Add("style", "display:block");
            BuildMessagePreview();
        }
        /// <summary>
        /// Looks up the selected recording by id through a bound parameter and writes its name and
        /// an audio player into the recording preview. When nothing matches, for example when
        /// nothing is selected, the player area is emptied but the name label keeps its earlier
        /// text.
        /// </summary>
        protected void UpdateRecodingPreview()
        {
            string Table = "phone_saved_recordings";
            DataTable dt = QueryWithParameters("SELECT AutoSequenceID , RecordingName , RecordingID , RecordURL , UpdateDate FROM " + Table + " Where AutoSequenceID=@id;",
                new Dictionary<string, object> { { "@id", rbl_SavedMessages.SelectedValue.ToString() } });
            string audio = "";
            if (dt.Rows.Count > 0)
            {
                lbl_recording_area_message_name.Text = dt.Rows[0]["RecordingName"].ToString();
                string audioEl = "<audio id='player" + dt.Rows[0]["AutoSequenceID"].ToString() + "' " +
                "src='" + dt.Rows[0]["RecordUrl"].ToString() + "' controlsList='noplaybackrate nodownload nofullscreen' " +
                "type='audio/mp3' controls='controls'></audio>";
                audio = "<div>" + audioEl + "</div>";
            }
            // Written even when empty, so an old player never stays in the preview.
            recording_area_message_data.InnerHtml = audio;
            tab_Recording.Attributes.Add("style", "display:block");
            div_recording_area.Attributes.Add("style", "display:block");
            BuildMessagePreview();
        }
        /// <summary>
        /// Copies the shared editor into every preview slot: email From, subject and body, plus the
        /// text and phone labels. It then shows the tabs for the channels in the combination. The
        /// long-or-short tab choice reads txt_SMSMessage, while the long-text warning below reads
        /// the shared txt_message. BuildMessagePreview at the end resets every tab by type.
        /// </summary>
        protected void btn_SendMultiMessage_Click(object sender, EventArgs e)
        {
            lbl_email_area_from_data.Text = txt_Reply_To.Text;
            lbl_email_area_subject_data.Text = txt_Subject.Text;
            email_area_message_data.InnerHtml = txt_message.Text;
            lbl_sms_area_subject_data.Text = txt_message.Text;
            lbl_text_area_subject_data.Text = txt_message.Text;
            if (hdn_message_type.Value == "A")
            {
                tab_email.Attributes.Add("style", "display:flex");
                div_email_area.Attributes.Add("style", "display:block");
                if (txt_SMSMessage.Text.Length >= longSms)
                {
                    tab_long_Text.Attributes.Add("style", "display:flex");
                    div_long_sms_area.Attributes.Add("style", "display:block");
                }
                else
                {
                    tab_Text.Attributes.Add("style", "display:flex");
                    div_sms_area.Attributes.Add("style", "display:block");
                }
                tab_Phone.Attributes.Add("style", "display:flex");
                div_text_area.Attributes.Add("style", "display:block");
            }
            else if (hdn_message_type.Value == "ET")
            {
                tab_email.Attributes.Add("style", "display:flex");
                div_email_area.Attributes.Add("style", "display:block");
                if (txt_SMSMessage.Text.Length >= longSms)
                {
                    tab_long_Text.Attributes.Add("style", "display:flex");
                    div_long_sms_area.Attributes.Add("style", "display:block");
                }
                else
                {
                    tab_Text.Attributes.Add("style", "display:flex");
                    div_sms_area.Attributes.Add("style", "display:block");
                }
            }
            else if (hdn_message_type.Value == "EP")
            {
                tab_email.Attributes.Add("style", "display:flex");
                div_email_area.Attributes.Add("style", "display:block");
                tab_Phone.Attributes.Add("style", "display:flex");
                div_text_area.Attributes.Add("style", "display:block");
            }
            else if (hdn_message_type.Value == "TP")
            {
                if (txt_SMSMessage.Text.Length >= longSms)
                {
                    tab_long_Text.Attributes.Add("style", "display:flex");
                    div_long_sms_area.Attributes.Add("style", "display:block");
                }
                else
                {
                    tab_Text.Attributes.Add("style", "display:flex");
                    div_sms_area.Attributes.Add("style", "display:block");
                }
                tab_Phone.Attributes.Add("style", "display:flex");
                div_text_area.Attributes.Add("style", "display:block");
            }
            // Only combinations that include a text channel warn about long texts. A 106-character
            // shared body fills the long-text area and opens the link dialog.
            if (hdn_message_type.Value == "TP" || hdn_message_type.Value == "ET" || hdn_message_type.Value == "A")
            {
                if (txt_message.Text.Length >= longSms)
                {
                    // Everything is hidden and only the email area is reshown; the final
                    // BuildMessagePreview then reapplies the type's tabs and areas.
                    RemovePreviewStyles();
                    lbl_long_sms_text_area.Text = txt_message.Text;
                    string message = "For successful delivery, long text messages exceeding 105 characters will be sent as a hyperlink to a webpage. Please refrain from sharing confidential information in your messages to prioritize security.";
                    Material_UI_Helpers.OpenDialogWindow(Page, "Rad_Window_Icon_chatbubble", "Long text message", message, "336", "285");
                    div_email_area.Attributes.Add("style", "display:block");
                }
            }
            BuildMessagePreview();
            up_message_area.Update();
        }
        /// <summary>
        /// Runs one SELECT with named parameters on its own connection and returns the filled
        /// table. The using blocks dispose the command and connection even when an exception is
        /// thrown. Fill opens and closes a closed connection by itself. AddWithValue infers each
        /// parameter's type from its value, which are strings in this page.
        /// </summary>
        private static DataTable QueryWithParameters(string sql, Dictionary<string, object> parameters)
        {
            DataTable result = new DataTable();
            using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                foreach (var p in parameters)
                {
                    cmd.Parameters.AddWithValue(p.Key, p.Value);
                }
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    da.Fill(result);
                }
            }
            return result;
        }
        /// <summary>
        /// Blanks every editor and preview field for all message types. Hidden copies such as
        /// hdn_cc, hdn_bcc and hdn_replyTo are left as they are.
        /// </summary>
        protected void ClearMessageText()
        {
            txt_reply_to_address.Text = "";
            txt_cc.Text = "";
            txt_bcc.Text = "";
            txt_email_subject.Text = "";
            text_editor_EmailBody.EditorContent = "";
            lbl_email_area_subject_data.Text = "";
            email_area_message_data.InnerHtml = "";
            txt_SMSMessage.Text = "";
            lbl_sms_area_subject_data.Text = "";
            txt_PhoneMessage.Text = "";
            lbl_text_area_subject_data.Text = "";
            txt_Reply_To.Text = "";
            txt_Subject.Text = "";
            txt_message.Text = "";
        }
        /// <summary>
        /// Reloads this page as a fresh first request. Prefill keys in Session were blanked when
        /// used, so a consumed prefill is not repeated.
        /// </summary>
        protected void btn_returnToSendmessages_Click(object sender, EventArgs e)
        {
            Response.Redirect("Admin_User_Send_Messages_v2.aspx");
        }
        protected void btn_viewMessageLog_Click(object sender, EventArgs e)
        {
            Response.Redirect("Admin_Message_Log.aspx");
        }
        /// <summary>
        /// For send-later, parses the picker date and time, writes "Send later" with the date and
        /// time to the summary labels, and returns true. For send-now it writes "Now", blanks the
        /// date and time labels, and returns true. A picker value in another format throws from
        /// ParseExact. The label format "MM/dd/yyy" prints the year with at least three digits,
        /// which is the full year for four-digit years.
        /// </summary>
        protected Boolean ValidateDateTime()
        {
            bool valid = false;
            if (hdn_message_Timing.Value.ToString().Equals("1"))
            {
                String tempDate = send_datepicker.SelectedDate;
                String tempTime = send_timePicker.SelectedTime;
                DateTime tempDateTime = DateTime.ParseExact(tempDate + " " + tempTime, "MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                // Both nullables are assigned from a parsed DateTime, so both have values whenever
                // parsing succeeds.
                DateTime? date = tempDateTime;
                TimeSpan? time = tempDateTime.TimeOfDay;
                lbl_details_time.Text = "Send later";
                lbl_details_date_data.Text = tempDateTime.ToString("MM/dd/yyy");
                lbl_details_time_data.Text = tempDateTime.ToString("hh:mm tt");
                if (date.HasValue)
                {
                    if (time.HasValue)
                    {
                        valid = true;
                    }
                    else
                    {
                        string message = "Please select a valid time.";
                        string key = "function f(){OpenDialogWindow('Rad_Window_Icon_sad_face', 'Bummer!', '" + message + "', '436', '262'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", key, true);
                        valid = false;
                    }
                }
                else
                {
                    string message = "Please select a valid date.";
                    string key = "function f(){OpenDialogWindow('Rad_Window_Icon_sad_face', 'Bummer!', '" + message + "', '436', '262'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", key, true);
                    valid = false;
                }
            }
            else
            {
                valid = true;
                lbl_details_time.Text = "Now";
                lbl_details_date_data.Text = "";
                lbl_details_time_data.Text = "";
            }
            return valid;
        }
        /// <summary>
        /// Repeats the preview's audience check and its first-success dry-run with sendit false.
        /// Only when some channel returns rows does it validate the schedule and call the sender
        /// for the type, which rebuilds the data with sendit true. The sent-confirmation window is
        /// queued whenever the dry-run found recipients, after the type's sender returns.
        /// </summary>
        protected void btn_Send_Click(object sender, EventArgs e)
        {
            string userName = "Community Messenger";
            string recipients = hdn_message_recipients.Value.ToString();
            string multiSelectList = "";
            if (recipients != "A")
            {
                multiSelectList = GetMultiSelectListAsString(recipients);
                if (multiSelectList.Length == 0)
                {
                    string message = "Before you hit that preview button, please make sure to select a recipient.";
                    string key = "function f(){OpenDialogWindow('Rad_Window_Icon_sad_face', 'Oopsie!', '" + message + "', '436', '262'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", key, true);
                    return;
                }
            }
            else
            {
                lbl_details_who.Text = "All Contacts";
            }

            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
            CalneRex.MessageCenter.SendMessageClass sendProperties = LoadMessagingData(false);

            DataTable dt = new DataTable();
            bool isSend = false;
            bool loadData = true;

            if (hdn_message_type.Value == "A")
            {
                lbl_details_type.Text = "Email, Text, Phone";
            }
            else if (hdn_message_type.Value == "ET")
            {
                lbl_details_type.Text = "Email, Text";
            }
            else if (hdn_message_type.Value == "EP")
            {
                lbl_details_type.Text = "Email, Phone";
            }
            else if (hdn_message_type.Value == "TP")
            {
                lbl_details_type.Text = "Text, Phone";
            }
            else if (hdn_message_type.Value == "P")
            {
                lbl_details_type.Text = "Phone";
            }
            else if (hdn_message_type.Value == "T")
            {
                lbl_details_type.Text = "Text";
            }
            else if (hdn_message_type.Value == "E")
            {
                lbl_details_type.Text = "Email";
            }
            else if (hdn_message_type.Value == "R")
            {
                lbl_details_type.Text = "Recording";
            }

            // Uses the same channel order and stop-at-first-rows rule as btn_preview_Click.
            if (hdn_message_type.Value == "A" || hdn_message_type.Value == "ET" || hdn_message_type.Value == "EP" || hdn_message_type.Value == "TP")
            {
                if (sendProperties.selectedMesgType.Equals("A"))
                {
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "E";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "T";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "P";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                }
                else if (sendProperties.selectedMesgType.Equals("ET"))
                {
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "E";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "T";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                }
                else if (sendProperties.selectedMesgType.Equals("EP"))
                {
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "E";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "P";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                }
                else if (sendProperties.selectedMesgType.Equals("TP"))
                {
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "T";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                    if (isSend == false)
                    {
                        sendProperties.selectedMesgType = "P";
                        Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                        if (dt.Rows.Count > 0)
                        {
                            isSend = true;
                        }
                    }
                }
            }
            else
            {
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out _, out _);
                if (dt.Rows.Count > 0)
                {
                    isSend = true;
                }
            }

            // Each sender rebuilds the id list and the messaging data from the form instead of
            // reusing sendProperties, whose type code the dry-run may have changed.
            if (isSend == true)
            {
                // Dispatch reads the hidden field rather than sendProperties.selectedMesgType,
                // because for combinations the dry-run left a single channel code there.
                if (hdn_message_type.Value == "E")
                {
                    if (ValidateDateTime())
                    {
                        SendEmail();
                    }
                }
                else if (hdn_message_type.Value == "T")
                {
                    if (ValidateDateTime())
                    {
                        SMSSend();
                    }
                }
                else if (hdn_message_type.Value == "P")
                {
                    if (ValidateDateTime())
                    {
                        MakeACall();
                    }
                }
                else if (hdn_message_type.Value == "R")
                {
                    if (ValidateDateTime())
                    {
                        SendRecordedCall();
                    }
                }
                else if (hdn_message_type.Value == "A" || hdn_message_type.Value == "ET" || hdn_message_type.Value == "EP" || hdn_message_type.Value == "TP")
                {
                    if (ValidateDateTime())
                    {
                        SendMultiMessage();
                    }
                }
                // Queued for every dispatch path, including a recording send that stops because no
                // recording is selected.
                string s1 = "function f(){OpenMessageSentWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "error", s1, true);
            }
            else
            {
                string message = "Your message could not be sent. None of the contacts had the required information for your message type.";
                string key = "function f(){OpenDialogWindow('Rad_Window_Icon_sad_face', 'Oopsie!', '" + message + "', '436', '262'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", key, true);
            }

        }
        /// <summary>
        /// Sends the message with sendit true, rebuilding the id list and data from the form.
        /// GetMultiSelectListAsString also refreshes the summary name labels along the way. The
        /// returned table and views are not read.
        /// </summary>
        protected void SendEmail()
        {
            string userName = "Community Messenger";
            string recipients = hdn_message_recipients.Value.ToString();
            string multiSelectList = "";
            bool loadData = true;
            if (recipients != "A")
            {
                multiSelectList = GetMultiSelectListAsString(recipients);
            }
            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
            CalneRex.MessageCenter.SendMessageClass sendProperties = LoadMessagingData(true);

            DataTable dt;
            DataView dv1;
            DataView dv2;

            Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
        }
        /// <summary>
        /// Sends only when a recording is selected. An empty SelectedValue opens a dialog instead,
        /// and btn_Send_Click still queues the sent window afterwards.
        /// </summary>
        protected void SendRecordedCall()
        {
            string recID = rbl_SavedMessages.SelectedValue.ToString();
            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
            if (recID != "")
            {
                string userName = "Community Messenger";
                bool loadData = true;
                string recipients = hdn_message_recipients.Value.ToString();
                string multiSelectList = "";
                if (recipients != "A")
                {
                    multiSelectList = GetMultiSelectListAsString(recipients);
                }
                // The type code R makes LoadMessagingData put the radio list's selected id into
                // recordingID.
                CalneRex.MessageCenter.SendMessageClass sendProperties = LoadMessagingData(true);

                DataTable dt;
                DataView dv1;
                DataView dv2;

                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
            }else
            {
                string message = "Please select a saved recording.";
                string key = "function f(){OpenDialogWindow('Rad_Window_Icon_sad_face', 'Bummer!', '" + message + "', '426', '262'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", key, true);
            }
        }
        /// <summary>
        /// Takes the same path as SendEmail. The phone content comes from the type code P, which
        /// makes LoadMessagingData fill phone_message.
        /// </summary>
        protected void MakeACall()
        {
            string userName = "Community Messenger";
            bool loadData = true;
            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
            string recipients = hdn_message_recipients.Value.ToString();
            string multiSelectList = "";
            if (recipients != "A")
            {
                multiSelectList = GetMultiSelectListAsString(recipients);
            }
            CalneRex.MessageCenter.SendMessageClass sendProperties = LoadMessagingData(true);

            DataTable dt;
            DataView dv1;
            DataView dv2;

            Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
        }
        /// <summary>
        /// Takes the same path as SendEmail. The type code T makes LoadMessagingData fill
        /// sms_message from the single-text box.
        /// </summary>
        protected void SMSSend()
        {
            string userName = "Community Messenger";
            bool loadData = true;
            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
            string recipients = hdn_message_recipients.Value.ToString();
            string multiSelectList = "";
            if (recipients != "A")
            {
                multiSelectList = GetMultiSelectListAsString(recipients);
            }
            CalneRex.MessageCenter.SendMessageClass sendProperties = LoadMessagingData(true);

            DataTable dt;
            DataView dv1;
            DataView dv2;

            Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
        }
        /// <summary>
        /// Sends a combination as separate single-channel sends in email, text, phone order. It
        /// reuses one data object and changes only its type code between calls. Unlike the dry-run,
        /// every channel of the combination is sent, not only up to the first that returns rows. A
        /// single type code matches none of the branches and sends nothing.
        /// </summary>
        protected void SendMultiMessage()
        {
            string userName = "Community Messenger";
            bool loadData = true;
            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
            string recipients = hdn_message_recipients.Value.ToString();
            string multiSelectList = "";
            if (recipients != "A")
            {
                multiSelectList = GetMultiSelectListAsString(recipients);
            }
            DataTable dt;
            DataView dv1;
            DataView dv2;
            CalneRex.MessageCenter.SendMessageClass sendProperties = LoadMessagingData(true);
            // The content fields were all filled by LoadMessagingData for the combination, so each
            // single-channel call finds its own field already set.
            if (sendProperties.selectedMesgType.Equals("A"))
            {
                sendProperties.selectedMesgType = "E";
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
                sendProperties.selectedMesgType = "T";
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
                sendProperties.selectedMesgType = "P";
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);

            }
            else if (sendProperties.selectedMesgType.Equals("ET"))
            {
                sendProperties.selectedMesgType = "E";
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
                sendProperties.selectedMesgType = "T";
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
            }
            else if (sendProperties.selectedMesgType.Equals("EP"))
            {
                sendProperties.selectedMesgType = "E";
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
                sendProperties.selectedMesgType = "P";
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
            }
            else if (sendProperties.selectedMesgType.Equals("TP"))
            {
                sendProperties.selectedMesgType = "T";
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
                sendProperties.selectedMesgType = "P";
                Message_Center.SendMessages(sendProperties, userName, recipients, multiSelectList, loadData, myConn, out dt, out dv1, out dv2);
            }
        }
    }
}
