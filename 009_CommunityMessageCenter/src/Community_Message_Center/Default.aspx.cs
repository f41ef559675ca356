/*
 * Serves a signed-in non-administrator's own account page. It reads profile, language, emails,
 * phones, groups and avatar for the ID in Session["UserAutoSequenceID"] into the page's controls
 * and handles each edit as a postback event. Most save and delete handlers write their change and
 * then call LoadUserData, or LoadPhones for the SMS toggle, which re-reads the tables and
 * refreshes the update panels. Adding a phone or email takes two steps: a send handler delivers a
 * PIN from GenerateRandomPin by voice call, SMS or mail and keeps it in session, and a pin handler
 * checks the typed PIN against it before writing the contact row. Client dialogs are driven by
 * startup scripts registered through ScriptManager.
 */
using Material_UI_Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using System.Text;
using System.Net.Mail;
using System.Threading;
using EvroVex;

namespace Community_Message_Center
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Sets up the page only on the first GET. Partial postbacks from the edit handlers skip
        /// this block and rely on LoadUserData to refresh what they changed.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // The session value is read with "as string", so a missing ID, an empty ID or one
                // stored as a non-string type all send the visitor to the login page.
                if (!string.IsNullOrEmpty((Session["UserAutoSequenceID"] as string)))
                {
                    // Administrators are sent to the dashboard. Passing true to Redirect ends the
                    // response, so none of the loading below runs for them.
                    if (Convert.ToInt32(Session["IsAdministrator"]) == 1)
                    {
                        Response.Redirect("~/Dashboard.aspx", true);
                    }

                    // Languages and groups are bound before LoadUserData. LoadUserData then
                    // selects the user's language and, through LoadUserGroups, sets
                    // ms_Groups.Value against the items already bound here.
                    LoadMessage_Center_Languages();
                    LoadMessage_Center_Groups();
                    LoadUserData();

                    string tableName = "community_message_center_application_security";

                    // Only the first row of the application security table is read. An empty table
                    // makes Rows[0] throw.
                    DataTable dt_CMC_Application_Security = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableName + ";");


                    // The password rules are copied into hidden fields so the page's markup and
                    // script can read them. The server-side save in btn_save_Password_Click does
                    // not consult them.
                    hdn_MinPasswordLength.Value = dt_CMC_Application_Security.Rows[0]["MinPasswordLength"].ToString();
                    hdn_MinSymbolCharacters.Value = dt_CMC_Application_Security.Rows[0]["MinSymbolCharacters"].ToString();
                    hdn_MinimumNumericCharacters.Value = dt_CMC_Application_Security.Rows[0]["MinNumericCharacters"].ToString();
                    hdn_MinimumLowerCaseCharacters.Value = dt_CMC_Application_Security.Rows[0]["MinLowerCaseCharacters"].ToString();
                    hdn_MinimumUpperCaseCharacters.Value = dt_CMC_Application_Security.Rows[0]["MinUpperCaseCharacters"].ToString();

                }
                else
                {
                    Response.Redirect("~/Login.aspx", true);
                }
            }
        }

        /// <summary>
        /// Binds every group not flagged IsDeleted, sorted by name, to the multi-select. The item
        /// values are group AutoSequenceIDs, which LoadUserGroups matches through GroupID.
        /// </summary>
        protected void LoadMessage_Center_Groups()
        {
            string tableName = "Community_Message_Center_Groups";
            DataTable CMC_Groups = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, GroupName FROM " + tableName + " WHERE IsDeleted=0 ORDER BY GroupName;");

            ms_Groups.DataSource = CMC_Groups;
            ms_Groups.DataBind();
        }

        /// <summary>
        /// Fills the language dropdown with every language. Each name is aliased to Text and each
        /// language code to Value, so BindDataTable can map those two columns.
        /// </summary>
        protected void LoadMessage_Center_Languages()
        {
            string tableName = "static_message_center_languages";
            DataTable dt_message_center_languages = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LanguageName AS Text, TwilioLangCode AS Value FROM " + tableName + " ORDER BY LanguageName;");

            ddl_language.BindDataTable(dt_message_center_languages, "Text", "Value");
        }


        /// <summary>
        /// Rebinds the dropdown with languages matching what the user typed. The text is passed
        /// through StringCleaner before it is placed in the LIKE patterns.
        /// </summary>
        protected void ddl_language_ItemsRequested(object sender, EventArgs e)
        {
            string search_Value = GalmeNia.Common_thread_safe.StringCleaner(ddl_language.Text);
            string tableName = "static_message_center_languages";
            // A row matches if the typed text appears anywhere in the name or in GoogleLangISO.
            // The CASE ranks names that start with the text as 0 and all others as 1, then sorts
            // by name. Under a case-insensitive collation, "ar" puts Arabic (rank 0) ahead of
            // Bulgarian (rank 1, "ar" inside).
            DataTable dt_message_center_languages = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LanguageName AS Text, TwilioLangCode AS Value FROM " + tableName + " WHERE LanguageName LIKE '%" + search_Value + "%' OR GoogleLangISO LIKE '%" + search_Value + "%' ORDER BY CASE WHEN LanguageName LIKE '" + search_Value + "%' THEN 0 ELSE 1 END, LanguageName;");

            ddl_language.BindDataTable(dt_message_center_languages, "Text", "Value");
        }




        /// <summary>
        /// Central refresh for the page, called after nearly every change. It fills the name
        /// fields, labels and language selection, then loads emails, phones and groups, and finally
        /// updates the three panels.
        /// </summary>
        protected void LoadUserData()
        {
            string tableName = "Community_Message_Center_Users";
            string tableName_Languages = "static_message_center_languages";
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            // The inner JOIN on the language code means a user whose MessageCenterLang has no row
            // in the languages table returns no row. In that case none of the fields below are
            // filled, but the panels are still updated.
            DataTable dt_UserData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT cmcu.UserAutoSequenceID " +
                                                                                    ", cmcu.FirstName" +
                                                                                    ", cmcu.LastName" +
                                                                                    ", cmcu.Address" +
                                                                                    ", cmcu.Address2" +
                                                                                    ", cmcu.City" +
                                                                                    ", cmcu.State" +
                                                                                    ", cmcu.Zip" +
                                                                                    ", cmcu.Password" +
                                                                                    ", cmcu.MessageCenterLang" +
                                                                                    ", cmsl.LanguageName" +
                                                                                    " FROM " + tableName + " cmcu" +
                                                                                    " JOIN " + tableName_Languages + " cmsl" +
                                                                                    " ON cmsl.TwilioLangCode=cmcu.MessageCenterLang" +
                                                                                    " WHERE cmcu.UserAutoSequenceID='" + userID.ToString() + "'");

            if (dt_UserData.Rows.Count > 0)
            {
                txt_FirstName.Text = dt_UserData.Rows[0]["FirstName"].ToString();
                txt_LastName.Text = dt_UserData.Rows[0]["LastName"].ToString();
                // Both labels are built from the text boxes just filled, so they show the stored
                // names and not any unsaved edits.
                lbl_Welcome_header.Text = txt_FirstName.Text + " " + txt_LastName.Text;
                lbl_account_data.Text = txt_FirstName.Text + " " + txt_LastName.Text;

                lbl_language_data.Text = dt_UserData.Rows[0]["LanguageName"].ToString();
                // Rebinds the full language list before selecting a value. This clears any
                // filtered list left by ddl_language_ItemsRequested, so the stored code can be
                // found among the items.
                LoadMessage_Center_Languages();
                // The stored code is only selected when the dropdown has items. An empty list
                // would leave nothing to select.
                if (ddl_language.GetItems.Count() > 0)
                {
                    ddl_language.SelectedValue = dt_UserData.Rows[0]["MessageCenterLang"].ToString();
                }

                // The language picker block is shown only when GoogleTranslation reports a
                // multi-language client, and hidden otherwise.
                if (GoogleTranslation.IsMultiLanguageClient())
                {
                    div_MSG_lang.Style.Add("display", "block");
                }
                else
                {
                    div_MSG_lang.Style.Add("display", "none");
                }

                LoadEmails();
                LoadPhones();
                LoadUserGroups();

                // The current tick count is appended to the avatar URL so each load requests a
                // different URL and picks up a newly saved image. The ID goes through
                // Convert.ToInt16, so it must lie within -32768..32767 or an OverflowException is
                // thrown.
                div_img_UserAvatar.Attributes["style"] = "width:60px; height:60px; background-image: url('GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16( Convert.ToInt32(userID)) + "&date=" + DateTime.Now.Ticks.ToString() + "');";
            }

            // All three panels are updated even when no user row was found, so stale partial-page
            // content is still replaced.
            update_avatar.Update();
            update_welcome_header.Update();
            update_Standard_User.Update();
        }

        /// <summary>
        /// Lists the user's email rows in a label and a repeater and stores the count in
        /// hdn_EmailsCount.
        /// </summary>
        protected void LoadEmails()
        {
            string tableName = "Community_Message_Center_Emails";
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);

            DataTable dt_UserEmails = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UserAutoSequenceID, EmailAutoSequenceID, Email, IsVerified FROM " + tableName + " e WHERE UserAutoSequenceID = '" + userID.ToString() + "'");

            lbl_Email_Data.Text = "";

            foreach (DataRow dr in dt_UserEmails.Rows)
            {
                // Each address is followed by "; ". For example, "a@x" and "b@y" build "a@x; b@y;
                // ", and the trim below turns that into "a@x; b@y".
                lbl_Email_Data.Text += dr["Email"].ToString() + "; ";
            }

            // With no rows the text stays empty and the length check skips the Remove, which would
            // otherwise throw on a negative index.
            if (lbl_Email_Data.Text.Length >= 2)
            {
                lbl_Email_Data.Text = lbl_Email_Data.Text.Remove(lbl_Email_Data.Text.Length - 2);
            }

            // Five rows is the cut-off: from the fifth address on, the add-row button is hidden.
            if (dt_UserEmails.Rows.Count >= 5)
            {
                btn_Add_Email_Row.Style.Add("display", "none");
            }
            else
            {
                btn_Add_Email_Row.Style.Add("display", "block");
            }

            hdn_EmailsCount.Value = dt_UserEmails.Rows.Count.ToString();

            rpt_Emails.DataSource = dt_UserEmails;
            rpt_Emails.DataBind();
            update_panel_email.Update();
        }

        /// <summary>
        /// Lists the user's phones, switches between the edit and add button groups, and enforces
        /// the same five-row limit as emails.
        /// </summary>
        protected void LoadPhones()
        {
            string tableName = "Community_Message_Center_Phones";
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);

            // The SQL formats the stored digits for display from positions 1–3, 4–6 and 7 onward.
            // For example, "5551234567" becomes "(555) 123-4567". Pin and SMS handlers later strip
            // the formatting back to digits.
            DataTable dt_UserPhones = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UserAutoSequenceID, PhoneAutoSequenceID, CONCAT( '(', SUBSTR(Number, 1, 3), ') ', SUBSTR(Number, 4, 3), '-', SUBSTR(number, 7)) AS Number, IsVoiceVerified, IsSMSVerified FROM " + tableName + " e WHERE UserAutoSequenceID = '" + userID.ToString() + "'");

            lbl_phone_Data.Text = "";

            foreach (DataRow dr in dt_UserPhones.Rows)
            {
                lbl_phone_Data.Text += dr["Number"].ToString() + "; ";
            }

            // Any listed phone makes the text longer than two characters. The edit buttons are
            // shown when at least one phone exists, and the add buttons when none do.
            if (lbl_phone_Data.Text.Length > 2)
            {
                lbl_phone_Data.Text = lbl_phone_Data.Text.Remove(lbl_phone_Data.Text.Length - 2);
                div_EditPhoneButtons.Style.Remove("display");
                div_EditPhoneButtons.Style.Add("display", "flex");
                div_AddPhoneButtons.Style.Remove("display");
                div_AddPhoneButtons.Style.Add("display", "none");
            }
            else
            {
                div_EditPhoneButtons.Style.Remove("display");
                div_EditPhoneButtons.Style.Add("display", "none");
                div_AddPhoneButtons.Style.Remove("display");
                div_AddPhoneButtons.Style.Add("display", "flex");
            }

            // At five or more phones both ways to add a phone are hidden. This overrides the
            // add-button display set just above.
            if (dt_UserPhones.Rows.Count >= 5)
            {
                div_AddPhoneButtons.Style.Add("display", "none");
                btn_Add_Phone_Row.Style.Add("display", "none");
            }
            else
            {
                btn_Add_Phone_Row.Style.Add("display", "block");
            }

            hdn_PhonesCount.Value = dt_UserPhones.Rows.Count.ToString();

            rpt_Phones.DataSource = dt_UserPhones;
            rpt_Phones.DataBind();
            update_panel_phone.Update();
        }

        /// <summary>
        /// First step of phone verification. It checks that the number is not already in use, sends
        /// a PIN by SMS or voice call, and on success switches the dialog to the PIN entry panel.
        /// </summary>
        protected void btn_Verify_Phone_Click(object sender, EventArgs e)
        {
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            int user_auto_sequence_ID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            string phoneNumber = txt_VerifyPhone.Text.Trim();
            bool optInSMS = Convert.ToBoolean(cb_SMS.Checked);

            // Each request starts with the number-entry panel visible and the PIN and failure
            // panels hidden. The branches below then change which panel shows.
            plh_VerifyPhone.Style.Add("display", "block");
            plh_VerifyPhone_Pin.Style.Add("display", "none");
            plh_VerifyPhone_Pin_Bummer.Style.Add("display", "none");

            if (Community_Message_Center_Utilities.IsPhoneUnique(phoneNumber, user_auto_sequence_ID) == true)
            {
                string VerificationPin = GenerateRandomPin();
                #region sms enabled
                // When the user opts into SMS, the number must first resolve through
                // PhoneSMS.GetPhoneSMSGateway to something IsValidEmailAddress accepts. Otherwise
                // the SMS failure window opens instead of sending anything.
                if (optInSMS == true)
                {
                    string errorInfo = "";
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress( PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phoneNumber), ref errorInfo)))
                    {
                        bool verificationSent = SendSMSVerificationToken(user_auto_sequence_ID, phoneNumber, VerificationPin);
                        if (verificationSent == false)
                        {
                            string titleMessage = "It seems we couldn\\'t send the verification to your phone number. Please try verifying again.";
                            Material_UI_Helpers.OpenDialogWindow(Page, "Rad_Window_Icon_sad_face", "Bummer!", titleMessage, "312", "279");
                            return;
                        }
                        else
                        {
                            plh_VerifyPhone.Style.Add("display", "none");
                            plh_VerifyPhone_Pin.Style.Add("display", "block");
                            Phone_pin_code.Focus();
                            // The same script pattern is used throughout: f registers on
                            // Sys.Application load, does its work once and removes itself, so the
                            // resize runs after this partial postback and not on later ones.
                            string script = "function f(){" + "ResizePhoneVerificationWindow('312', '335'); Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ResizePhoneVerificationWindow", script, true);
                            // The PIN is kept only in session. btn_Verify_Phone_Pin_Click compares
                            // the typed code against this value.
                            Session["PhonePinCode"] = VerificationPin;
                            return;
                        }
                    }
                    else
                    {
                        string script = "function f(){" + "ClosePhoneVerificationWindow(); OpenSMSBummerWindow();" + " Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "errorSMS", script, true);
                        return;
                    }
                    
                }
                #endregion
                #region sms disabled
                {
                    bool verificationSent = SendPhoneVerificationToken(user_auto_sequence_ID, phoneNumber, VerificationPin);
                    if (verificationSent == false)
                    {
                        string titleMessage = "It seems we couldn\\'t send the verification to your phone number. Please try verifying again.";
                        Material_UI_Helpers.OpenDialogWindow(Page, "Rad_Window_Icon_sad_face", "Bummer!", titleMessage, "312", "279");
                        return;
                    }
                    plh_VerifyPhone.Style.Add("display", "none");
                    plh_VerifyPhone_Pin.Style.Add("display", "block");
                    Phone_pin_code.Focus();
                    string script = "function f(){" + "ResizePhoneVerificationWindow('312', '335'); Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ResizePhoneVerificationWindow", script, true);
                    Session["PhonePinCode"] = VerificationPin;
                    return;
                }
                #endregion

            }
            else
            {
                // A number held by someone else keeps the entry panel open and shows an inline
                // "Phone number in use" message on the text box.
                string errorScript = "TextFieldErrorMessage('" + txt_VerifyPhone.ClientID + "', 'Phone number in use');";
                string script = "function f(){" + errorScript + " Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "error", script, true);
                plh_VerifyPhone.Style.Add("display", "block");
                plh_VerifyPhone_Pin.Style.Add("display", "none");
            }

        }
        /// <summary>
        /// Places a voice call that reads out the PIN. It returns true only when phone/SMS settings
        /// are enabled and the call status equals "SENT", compared case-insensitively.
        /// </summary>
        protected bool SendPhoneVerificationToken(int user_auto_sequenceID, string phoneNumber, string verificationPin)
        {
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            bool sent = false;
            PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings();
            if (Convert.ToBoolean(phoneSMSSettings.IsEnabled))
            {
                string CallbackText = "zenretix Verification PIN: " + verificationPin;


                string CalledUrl = "";

                // The app base URL comes from settings when set. Otherwise it is looked up through
                // PhoneSMS.GetAppUrl, and any exception there leaves it empty.
                if (phoneSMSSettings.AppUrl.Length > 0)
                {
                    CalledUrl = phoneSMSSettings.AppUrl;
                }
                else
                {
                    try
                    {

                        CalledUrl = PhoneSMS.GetAppUrl(conn);
                    }
                    catch
                    {
                        CalledUrl = "";
                    }
                }


                // The PIN text is URL-encoded into the SpeakText query string, so the call reads
                // it from the callback URL and not from a parameter passed directly.
                string statusCallback = CalledUrl + "/ZENRETIX/PhoneWebService.asmx/SpeakText?CallText=" + HttpUtility.UrlEncode(CallbackText);
                string phone_call_status = Message_Center.SendPhoneVerificationToken(phoneSMSSettings, phoneNumber, CalledUrl, statusCallback, conn);

                if (phone_call_status.ToUpper() == "SENT")
                {
                    sent = true;
                }
            }
            return sent;
        }

        /// <summary>
        /// Sends the PIN as an SMS and returns true only when settings are enabled and the returned
        /// status equals "SENT", compared case-insensitively. A disabled setting returns false
        /// without trying to send.
        /// </summary>
        protected bool SendSMSVerificationToken(int user_auto_sequenceID, string phoneNumber, string verificationPin)
        {
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            bool sent = false;
            PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings();
            if (Convert.ToBoolean(phoneSMSSettings.IsEnabled))
            {
                string CallbackText = "zenretix Verification PIN: " + verificationPin;


                string sms_Status = Message_Center.SendSMSVerificationToken(phoneSMSSettings, phoneNumber, CallbackText, conn);

                if (sms_Status.ToUpper() == "SENT")
                {
                    sent = true;
                }
            }
            return sent;
        }

        /// <summary>
        /// Second step of phone verification. A matching PIN stores the number as voice-verified,
        /// and a wrong PIN shows the failure panel.
        /// </summary>
        protected void btn_Verify_Phone_Pin_Click(object sender, EventArgs e)
        {
            string tableName = "Community_Message_Center_Phones";
            // Session["PhonePinCode"] must have been set by a successful send. If it is absent,
            // ToString throws.
            if (Phone_pin_code.PinCodeValue == Session["PhonePinCode"].ToString())
            {
                int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);
                // Keeps only the digits, so "(555) 123-4567" becomes "5551234567", the same form
                // LoadPhones slices for display. The number comes from hdn_VerifyPhoneNumber,
                // which must carry the number the PIN was sent to.
                string number = new string(hdn_VerifyPhoneNumber.Value.Trim().Where(c => char.IsDigit(c)).ToArray());

                DataTable UserPhones = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableName + " WHERE UserAutoSequenceID = " + userID.ToString() + " AND Number = '" + number + "';");

                string sqlstring = "";

                // A new number is inserted with IsVoiceVerified set to 1 and the SMS flag taken
                // from cb_SMS. A number the user already has only gets its SMS flag updated.
                if(UserPhones.Rows.Count == 0)
                {
                    sqlstring = "INSERT INTO " + tableName + " (UserAutoSequenceID, Number, IsVoiceVerified, IsSMSVerified, UpdateDate) VALUES ('" + userID.ToString() + "', '" + number + "', 1, " + Convert.ToInt32(cb_SMS.Checked).ToString() + ", NOW());";
                }
                else
                {
                    sqlstring = "UPDATE " + tableName + " SET IsSMSVerified = " + Convert.ToInt32(cb_SMS.Checked).ToString() + " WHERE UserAutoSequenceID = " + userID.ToString() + " AND Number = '" + number + "';";
                }

                

                // Both branches above assign a statement, so this check always passes here.
                if(sqlstring != "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(sqlstring);
                }
                
                LoadUserData();

            }
            else
            {
                plh_VerifyPhone_Pin.Style.Add("display", "none");
                plh_VerifyPhone_Pin_Bummer.Style.Add("display", "block");
                string script = "function f(){" + "ResizePhoneVerificationWindow('312', '258'); Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ResizePhoneVerificationWindow", script, true);
            }

        }

        /// <summary>
        /// Starts email verification. An address used by another account reopens the dialog with an
        /// inline "Email in use" error. A failed send closes the dialog and opens the alert window.
        /// A successful send has already switched panels inside SendEmailVerificationToken.
        /// </summary>
        protected void btn_Verify_Email_Click(object sender, EventArgs e)
        {
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            int user_auto_sequence_ID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            string EmailAddress = txt_VerifyEmail.Text.Trim();

            if (Community_Message_Center_Utilities.IsEmailAddressUnique(EmailAddress, user_auto_sequence_ID) == false)
            {
                string errorScript = "TextFieldErrorMessage('" + txt_VerifyEmail.ClientID + "', 'Email in use');";
                string script = "OpenEmailVerificationWindow(); function f(){" + errorScript + " Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "error", script, true);
                return;
            }

            bool verificationSent = SendEmailVerificationToken(user_auto_sequence_ID, EmailAddress);
            if (verificationSent == false)
            {
                string script = "CloseEmailVerificationWindow(); OpenEmailAlertWindow(); Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "error", script, true);
                return;
            }

        }

        /// <summary>
        /// Sends a mailed PIN and, on success, moves the dialog to the PIN panel and stores the PIN
        /// in Session["EmailPinCode"]. It returns false both for an address IsValidEmailAddress
        /// rejects and for a failed send.
        /// </summary>
        protected bool SendEmailVerificationToken(int user_auto_sequenceID, string emailAddress)
        {


            bool sent = false;
            
            bool reg_expresin_Compatible_Email = GalmeNia.Common_thread_safe.IsValidEmailAddress(emailAddress);

            if (reg_expresin_Compatible_Email == true)
            {
                string VerificationPin = GenerateRandomPin();

                bool result = SendEmail(VerificationPin, emailAddress);
                if (result == true)
                {
                    plh_VerifyEmail.Style.Add("display", "none");
                    plh_VerifyEmail_Pin.Style.Add("display", "block");
                    email_pin_code.Focus();
                    string script = "function f(){" + "ResizeEmailVerificationWindow('312', '336'); Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ResizeEmailVerificationWindow", script, true);
                    Session["EmailPinCode"] = VerificationPin;
                    sent = true;
                }

 
            }

            return sent;
        }

        /// <summary>
        /// Second step of email verification. A matching PIN inserts the address from
        /// hdn_VerifyEmailAddress as verified. Each match adds a new row, with no check for an
        /// existing one.
        /// </summary>
        protected void btn_Verify_Email_Pin_Click(object sender, EventArgs e)
        {
            string tableName = "Community_Message_Center_Emails";
            // Session["EmailPinCode"] must have been set by SendEmailVerificationToken. If it is
            // absent, ToString throws.
            if (email_pin_code.PinCodeValue == Session["EmailPinCode"].ToString())
            {
                int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);
                string emailAddress = hdn_VerifyEmailAddress.Value.Trim();

                MySqlCommand cmdEmail = new MySqlCommand();
                cmdEmail.CommandText = "INSERT INTO " + tableName + " (UserAutoSequenceID, Email, IsVerified, UpdateDate) VALUES (@UserAutoSequenceID, @Email, 1, NOW())";
                cmdEmail.Parameters.AddWithValue("@UserAutoSequenceID", userID.ToString());
                cmdEmail.Parameters.AddWithValue("@Email", emailAddress);
                TelmeLio.DataAccess.SendMySQLCommand(cmdEmail);
                LoadUserData();
            }
            else
            {
                // A wrong PIN swaps the PIN panel for the failure panel and shrinks the dialog
                // height from 336 to 258.
                plh_VerifyEmail_Pin.Style.Add("display", "none");
                plh_VerifyEmail_Pin_Bummer.Style.Add("display", "block");
                string script = "function f(){" + "ResizeEmailVerificationWindow('312', '258'); Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ResizeEmailVerificationWindow", script, true);
            }

        }

        /// <summary>
        /// Produces a five-digit PIN string from four bytes of the cryptographic RNG. The phone and
        /// email flows both use it.
        /// </summary>
        public string GenerateRandomPin()
        {
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(randomBytes);
            }
            // The unsigned value modulo 99999 lies in 0..99998, and "D5" left-pads it to five
            // digits. For example, 123456 gives 23457, and 7 gives "00007".
            String pin = (BitConverter.ToUInt32(randomBytes, 0) % 99999).ToString("D5");

            return pin;
        }

        /// <summary>
        /// Mails the PIN as an HTML message from a fixed no-reply address. The SmtpClient is built
        /// by a helper from the current-year values read through conn.
        /// </summary>
        protected bool SendEmail(string passcode, string contactEmail)
        {
            bool sent = false;
            string strPhoneVoiceBaseUrl = "";
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string CurrentYear = "";
            short CurrentClientNum = 0;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out CurrentYear, out CurrentClientNum, conn);

            SmtpClient mailclient = GalmeNia.Common_thread_safe.New_SmtpClient_AllowZenretixSendFromNoReply_No_Session(CurrentYear, (int)0,  conn,true);

            strPhoneVoiceBaseUrl = "noreply@messenger.example";

            MailMessage msgMail = new MailMessage();

            msgMail.From = new MailAddress(strPhoneVoiceBaseUrl);
            msgMail.ReplyToList.Add(strPhoneVoiceBaseUrl);
            msgMail.To.Add(contactEmail);

            msgMail.Subject = " zenretix Community Messenger Email Verification PIN code";
            msgMail.Body = "<div style='font-family: Arial, Helvetica, sans-serif;'><p>Yahoo! Your email registration is almost complete! Please use the following PIN code to complete your email verification:</p><b>Verification PIN Code: </b>"
                + passcode + "</p>"
                + "<p><b>Note:</b> Your PIN code will expire within 24 hours for security reasons. If you did not request this email verification you can safely delete this email. Your email address won’t be verified unless you enter the PIN code.</p>"
                + "</div>";
            msgMail.IsBodyHtml = true;

            msgMail.Priority = MailPriority.Normal;

           // sent starts as true and is set to false only in the failure branches below. A send
           // that returns without an exception therefore counts as delivered.
           sent = true;
            try
            {
                mailclient.Send(msgMail);
            }
            catch (SmtpFailedRecipientsException ex)
            {
                // For each failed recipient, a busy or unavailable mailbox gets one retry after
                // three seconds. Any other status marks the send as failed. An exception thrown by
                // a retry inside this catch leaves the method uncaught.
                for (int i = 0; i < ex.InnerExceptions.Length; i++)
                {
                    SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                    if (status == SmtpStatusCode.MailboxBusy ||
                        status == SmtpStatusCode.MailboxUnavailable)
                    {
                        Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                        System.Threading.Thread.Sleep(3000);
                        mailclient.Send(msgMail);

                    }
                    else
                    {
                        Console.WriteLine("Failed to deliver message to {0}", ex.InnerExceptions[i].FailedRecipient);
                        sent = false;
                    }
                }
            }
            catch (Exception e)
            {
                // A "Sender already specified" error gets one retry after one second. Any other
                // exception makes the method return false.
                if (e.Message.Contains("Sender already specified"))
                {
                    System.Threading.Thread.Sleep((int)1000);
                    mailclient.Send(msgMail);
                }
                else
                {
                    sent = false;
                }
            }

            return sent;

        }

        
        /// <summary>
        /// Encrypts and stores a new password when the trimmed field is non-empty. An empty field
        /// changes nothing and only reloads the page data.
        /// </summary>
        protected void btn_save_Password_Click(object sender, EventArgs e)
        {
            string tableName = "Community_Message_Center_Users";
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            if (txt_Password1.Text.Trim().Length > 0)
            {
                string ClientNum_Key = "";
                // The client number and its key come from the most recent database year and are
                // passed, together with the app's AES ID, into AESEncryption.EcryptPassword.
                string clientNumberToBinary_Key = GalmeNia.Common_thread_safe.GetClientNumFromMostRecentDatabaseYear(out ClientNum_Key, conn);
                string NewPassword = AESEncryption.EcryptPassword(txt_Password1.Text.Trim(), clientNumberToBinary_Key, (short)AESEncryption.AppAESIDs.Community_Message_Center, Convert.ToInt16(ClientNum_Key), conn);
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET Password='" + NewPassword + "' WHERE (UserAutoSequenceID='" + userID.ToString() + "');");
            }




            LoadUserData();
        }

        /// <summary>
        /// Saves first and last name after trimming and passing them through StringCleaner, then
        /// reloads so the header labels show the stored names.
        /// </summary>
        protected void btn_update_Click(object sender, EventArgs e)
        {
            string tableName = "Community_Message_Center_Users";
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);

            string firstName = GalmeNia.Common_thread_safe.StringCleaner(txt_FirstName.Text.Trim());
            string lastName = GalmeNia.Common_thread_safe.StringCleaner(txt_LastName.Text.Trim());
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET FirstName='" + firstName 
                                                                                            + "', LastName='" + lastName
                                                                                        + "' WHERE (UserAutoSequenceID='" + userID.ToString() + "');");


            LoadUserData();
        }

        /// <summary>
        /// Replaces the user's group memberships. All existing rows are deleted, then one row is
        /// inserted for each selected value, all in a single batch handed to
        /// RunNonQueryTransaction. An empty selection leaves only the DELETE, which removes every
        /// group.
        /// </summary>
        protected void btn_save_groups_Click(object sender, EventArgs e)
        {
            string tableName = "Community_Message_Center_User_Groups";
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            string sqlstring = "DELETE FROM " + tableName + " WHERE UserAutoSequenceID = " + userID.ToString() + ";";
            foreach (var i in ms_Groups.Value)
            {
                Telerik.Web.UI.MultiSelectItem selectedItem = ms_Groups.Items.FindChildByValue(i.ToString());
                
                sqlstring += "INSERT INTO " + tableName + " (`UserAutoSequenceID`, `GroupID`) VALUES ('" + userID.ToString() + "', '" + selectedItem.Value + "');";
            }

            TelmeLio.DataAccess.RunNonQueryTransaction(sqlstring);

            LoadUserData();
        }

        /// <summary>
        /// Reads the user's memberships in non-deleted groups, selects them in the multi-select and
        /// lists their names in the label.
        /// </summary>
        protected void LoadUserGroups()
        {
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            string tableName_User_Groups = "Community_Message_Center_User_Groups";
            string tableName_Groups = "Community_Message_Center_Groups";
            DataTable CMC_User_Groups = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " + 
                                                                                        "ug.AutoSequenceID" + 
                                                                                        ", ug.UserAutoSequenceID" + 
                                                                                        ", ug.GroupID" + 
                                                                                        ", g.GroupName" + 
                                                                                        " FROM " + tableName_User_Groups + " ug" + 
                                                                                        " JOIN " + tableName_Groups +
                                                                                        " g" + 
                                                                                        " ON g.AutoSequenceID=ug.GroupID" + 
                                                                                        " WHERE ug.UserAutoSequenceID=" + userID.ToString() +
                                                                                        " AND g.IsDeleted=0" +
                                                                                        " ORDER BY g.GroupName;");

            lbl_Groups_Data.Text = "";
            List<object> cmc_group_selected = new List<object>();
            foreach (DataRow dr in CMC_User_Groups.Rows)
            {
                // GroupID is added as a string so it compares with the values bound in
                // LoadMessage_Center_Groups.
                cmc_group_selected.Add(dr["GroupID"].ToString());
                lbl_Groups_Data.Text += dr["GroupName"].ToString() + "; ";
            }

            ms_Groups.Value = cmc_group_selected;

            // With at least one group, the control reads "Edit" with the edit icon and the "more"
            // link shows. Otherwise it reads "+ Add group" with a plus icon and the link is
            // hidden.
            if (lbl_Groups_Data.Text.Length > 2)
            {
                lbl_Groups_Data.Text = lbl_Groups_Data.Text.Remove(lbl_Groups_Data.Text.Length - 2);
                btn_Groups_Edit.Text = "Edit";
                imgbtn_Groups_Edit.ImageUrl = "ZENRETIX_Styles/material_ui/edit_blue_NOFILL_24px.svg";
                lb_more.Visible = true;
            }
            else
            {
                btn_Groups_Edit.Text = "+ Add group";
                imgbtn_Groups_Edit.ImageUrl = "ZENRETIX_Styles/material_ui/plusSymbolBlue.svg";
                lb_more.Visible = false;
            }
            
        }

        /// <summary>
        /// Discards unsaved edits by repopulating every control from the database.
        /// </summary>
        protected void btn_cancel_Edit_Click(object sender, EventArgs e)
        {
            LoadUserData();
        }

        /// <summary>
        /// Deletes one email, identified by the EmailAutoSequenceID attribute on the clicked
        /// ImageButton. The DELETE also matches the session user, so only that user's rows can be
        /// removed.
        /// </summary>
        protected void img_delete_Email_Click(object sender, ImageClickEventArgs e)
        {
            string emailAutoSequenceID = (sender as ImageButton).Attributes["EmailAutoSequenceID"].ToString();
            string tableName = "Community_Message_Center_Emails";
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);

            DataTable userEmails = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EmailAutoSequenceID, Email FROM " + tableName + " WHERE UserAutoSequenceID = " + userID.ToString() + ";");

            // The last remaining address cannot be deleted. With one row or none, a dialog
            // explains that an address is required instead.
            if(userEmails.Rows.Count > 1)
            {
                MySqlCommand cmdDeleteEmail = new MySqlCommand();
                cmdDeleteEmail.CommandText = "DELETE FROM " + tableName + " WHERE EmailAutoSequenceID = @EmailAutoSequenceID AND UserAutoSequenceID = @UserAutoSequenceID;";
                cmdDeleteEmail.Parameters.AddWithValue("@EmailAutoSequenceID", emailAutoSequenceID);
                cmdDeleteEmail.Parameters.AddWithValue("@UserAutoSequenceID", userID);
                TelmeLio.DataAccess.SendMySQLCommand(cmdDeleteEmail);
            }
            else
            {
                PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings();
                string whichClientClass = "district";
                // The dialog says "organization" for a standalone setup and "district" otherwise.
                if (Convert.ToBoolean(phoneSMSSettings.IsStandaloneCM))
                {
                    whichClientClass = "organization";
                }

                string titleMessage = "You must have one email address listed to receive news from your " + whichClientClass + ". Please add a new email address and verify it before removing the old address.";
                Material_UI_Helpers.OpenDialogWindow(Page, "Rad_Window_Icon_sad_face", "Bummer!", titleMessage, "312", "300");
            }




            LoadUserData();
        }

        /// <summary>
        /// Deletes one phone, identified by the PhoneAutoSequenceID attribute on the clicked button
        /// and restricted to the session user. Unlike emails, there is no minimum count.
        /// </summary>
        protected void img_delete_phone_Click(object sender, ImageClickEventArgs e)
        {
            string phoneAutoSequenceID = (sender as ImageButton).Attributes["PhoneAutoSequenceID"].ToString();
            string tableName = "Community_Message_Center_Phones";
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);

            MySqlCommand cmdDeletePhone = new MySqlCommand();
            cmdDeletePhone.CommandText = "DELETE FROM " + tableName + " WHERE PhoneAutoSequenceID = @PhoneAutoSequenceID AND UserAutoSequenceID = @UserAutoSequenceID;";
            cmdDeletePhone.Parameters.AddWithValue("@PhoneAutoSequenceID", phoneAutoSequenceID);
            cmdDeletePhone.Parameters.AddWithValue("@UserAutoSequenceID", userID);
            TelmeLio.DataAccess.SendMySQLCommand(cmdDeletePhone);

            LoadUserData();
        }

        /// <summary>
        /// Saves an avatar sent as a base64 PNG data URL in hdn_avatar_Data, then shows it straight
        /// from that data.
        /// </summary>
        protected void btn_save_Avatar_Click(object sender, EventArgs e)
        {
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            // The data-URL prefix is stripped before decoding. An empty field decodes to a
            // zero-length array, which skips resizing and is stored as is.
            byte[] user_Avatar = Convert.FromBase64String(hdn_avatar_Data.Value.ToString().Replace("data:image/png;base64,", ""));

            if(user_Avatar.Length != 0)
            {
                // Non-empty images are resized to 150×150 before saving.
                user_Avatar = GalvoNor.Graphics_Utilities.ResizeUploadedImages(user_Avatar, 150, 150);
            }

            MySqlCommand cmdAvatar = new MySqlCommand();
            cmdAvatar.CommandText = "UPDATE Community_Message_Center_Users SET User_Avatar = @User_Avatar WHERE UserAutoSequenceID = @UserAutoSequenceID;";
            cmdAvatar.Parameters.AddWithValue("@User_Avatar", user_Avatar);
            cmdAvatar.Parameters.AddWithValue("@UserAutoSequenceID", userID);
            TelmeLio.DataAccess.SendMySQLCommand(cmdAvatar);

            LoadUserData();


            // Runs after LoadUserData, which points the avatar at the web service URL. Setting the
            // style here overwrites that and shows the just-saved image from the data URL. Moved
            // before the reload, it would be overwritten.
            div_img_UserAvatar.Attributes["style"] = "width:60px; height:60px; background-image: url('" + hdn_avatar_Data.Value.ToString() + "');";

        }

        /// <summary>
        /// Saves an image from FileUploader, resized to 150×150, when the uploader holds bytes. The
        /// LoadUserData call that follows resets the avatar style to the URL with a tick count.
        /// </summary>
        protected void btn_fu_upload_Click(object sender, EventArgs e)
        {
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);

            if (FileUploader.GetBytes != null)
            {
                byte[] user_Avatar = GalvoNor.Graphics_Utilities.ResizeUploadedImages(FileUploader.GetBytes, 150, 150);

                MySqlCommand cmdAvatar = new MySqlCommand();
                cmdAvatar.CommandText = "UPDATE Community_Message_Center_Users SET User_Avatar = @User_Avatar WHERE UserAutoSequenceID = @UserAutoSequenceID;";
                cmdAvatar.Parameters.AddWithValue("@User_Avatar", user_Avatar);
                cmdAvatar.Parameters.AddWithValue("@UserAutoSequenceID", userID);
                TelmeLio.DataAccess.SendMySQLCommand(cmdAvatar);

                div_img_UserAvatar.Attributes["style"] = "width:60px; height:60px; background-image: url('GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(Convert.ToInt32(userID)) + "');";

                

            }
            LoadUserData();
        }

        /// <summary>
        /// Marks the account deleted and ends the session. UpdateDate is written 31 days in the
        /// past, then Community_Message_Center_Utilities.TrashRemoval runs.
        /// </summary>
        protected void btn_delete_user_Click(object sender, EventArgs e)
        {
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            DateTime ThirtyOneDaysAgo = DateTime.Now;
            ThirtyOneDaysAgo = ThirtyOneDaysAgo.AddDays(-31);

            string tableName = "Community_Message_Center_Users";

            // The date is written in "yyyy-MM-dd H:mm:ss" format, with an unpadded 24-hour hour.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET IsDeleted='1', UpdateDate='" + ThirtyOneDaysAgo.ToString("yyyy-MM-dd H:mm:ss") + "' WHERE (UserAutoSequenceID='" + userID.ToString() + "')");

            Community_Message_Center_Utilities.TrashRemoval();
            
            // The forms-auth cookie is cleared and the session abandoned before the redirect, so
            // the browser arrives at the login page signed out.
            FormsAuthentication.SignOut();
            Session.Abandon();
            FormsAuthentication.RedirectToLoginPage();


        }

        /// <summary>
        /// Stores the chosen message language code, falling back to "en-US" when the dropdown has
        /// no items.
        /// </summary>
        protected void btn_save_language_edit_Click(object sender, EventArgs e)
        {
            
            string tableName = "Community_Message_Center_Users";
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            string new_value = "en-US";



            if (ddl_language.GetItems.Count() > 0)
            {
                new_value = ddl_language.SelectedValue;
            }
            

            

            MySqlCommand cmdLanguage = new MySqlCommand();
            cmdLanguage.CommandText = "UPDATE " + tableName + " SET MessageCenterLang = @MessageCenterLang WHERE UserAutoSequenceID = @UserAutoSequenceID;";
            cmdLanguage.Parameters.AddWithValue("@MessageCenterLang", new_value);
            cmdLanguage.Parameters.AddWithValue("@UserAutoSequenceID", userID.ToString());
            TelmeLio.DataAccess.SendMySQLCommand(cmdLanguage);
            LoadUserData();

        }

        /// <summary>
        /// Turns SMS on or off for one phone row, identified by the PhoneAutoSequenceID attribute
        /// on the checkbox that raised the event. It ends by refreshing only the phone list.
        /// </summary>
        protected void cb_SMS_CheckedChanged(object sender, EventArgs e)
        {
            string tableName = "Community_Message_Center_Phones";
            int userID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            var senderCheckBox = sender as CheckBox;


            if (senderCheckBox != null)
            {
                var phoneAutoSequenceID = (sender as CheckBox).Attributes["PhoneAutoSequenceID"];

                if (senderCheckBox.Checked)
                {
                    // The phone is read with both the user and phone IDs, so a phone belonging to
                    // another user returns no row and nothing is changed.
                    DataTable dtPhone = new DataTable();
                    using (MySqlConnection connPhone = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
                    using (MySqlCommand cmdPhone = new MySqlCommand("SELECT UserAutoSequenceID, PhoneAutoSequenceID, CONCAT( '(', SUBSTR(Number, 1, 3), ') ', SUBSTR(Number, 4, 3), '-', SUBSTR(number, 7)) AS Number, IsVoiceVerified, IsSMSVerified FROM " + tableName + " e WHERE UserAutoSequenceID = @UserAutoSequenceID AND PhoneAutoSequenceID = @PhoneAutoSequenceID", connPhone))
                    {
                        cmdPhone.Parameters.AddWithValue("@UserAutoSequenceID", userID.ToString());
                        cmdPhone.Parameters.AddWithValue("@PhoneAutoSequenceID", phoneAutoSequenceID);
                        using (MySqlDataAdapter daPhone = new MySqlDataAdapter(cmdPhone))
                        {
                            daPhone.Fill(dtPhone);
                        }
                    }
                    if(dtPhone.Rows.Count > 0)
                    {
                        string errorText = "";
                        
                        // Enabling SMS requires the formatted number to resolve to a gateway that
                        // IsValidEmailAddress accepts. Otherwise the flag stays unchanged and the
                        // SMS failure window opens.
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(dtPhone.Rows[0]["Number"].ToString()), ref errorText)))
                        {
                            MySqlCommand cmdSmsOn = new MySqlCommand();
                            cmdSmsOn.CommandText = "UPDATE " + tableName + " SET IsSMSVerified = 1 WHERE UserAutoSequenceID = @UserAutoSequenceID AND PhoneAutoSequenceID = @PhoneAutoSequenceID;";
                            cmdSmsOn.Parameters.AddWithValue("@UserAutoSequenceID", userID.ToString());
                            cmdSmsOn.Parameters.AddWithValue("@PhoneAutoSequenceID", phoneAutoSequenceID);
                            TelmeLio.DataAccess.SendMySQLCommand(cmdSmsOn);
                            // After the flag changes, the phone edit section is reopened on the
                            // client, so the user stays in the edit view after the partial
                            // postback.
                            string script = "function f(){OpenEditItem('btn_Phone_Edit', 'img_btn_Phone_Edit', 'editPhone', ''); Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenPhoneEdit", script, true);
                        }
                        else
                        {
                            string script = "function f(){" + "OpenSMSBummerWindow();" + " Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "errorSMS", script, true);
                        }
                    }
                }
                else
                {
                    // Turning SMS off clears the flag with no gateway check.
                    MySqlCommand cmdSmsOff = new MySqlCommand();
                    cmdSmsOff.CommandText = "UPDATE " + tableName + " SET IsSMSVerified = 0 WHERE UserAutoSequenceID = @UserAutoSequenceID AND PhoneAutoSequenceID = @PhoneAutoSequenceID;";
                    cmdSmsOff.Parameters.AddWithValue("@UserAutoSequenceID", userID.ToString());
                    cmdSmsOff.Parameters.AddWithValue("@PhoneAutoSequenceID", phoneAutoSequenceID);
                    TelmeLio.DataAccess.SendMySQLCommand(cmdSmsOff);
                    string script = "function f(){OpenEditItem('btn_Phone_Edit', 'img_btn_Phone_Edit', 'editPhone', ''); Sys.Application.remove_load(f);" + "}Sys.Application.add_load(f);";
                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenPhoneEdit", script, true);
                }
            }

                // Runs even when the sender is not a CheckBox, so the phone list is always rebound
                // after this event.
                LoadPhones();
        }
    }
}
