/*
 * Runs an account-settings page where a signed-in user, whose session marks them as an
 * administrator, edits their name, password, avatar, up to five email addresses, up to five phone
 * numbers and group subscriptions, or deletes their own account. Page_Load checks the session and
 * loads everything; LoadUserData is the shared refresh that fills the summary labels and the edit
 * slots through LoadEmails, LoadPhones and LoadUserGroups, and most handlers end by calling it.
 * The session's UserAutoSequenceID is the key for every query. Email and phone lists are saved by
 * deleting all of the user's rows and reinserting what the five slots hold, while the trash
 * buttons only rearrange the slots on the page until a save happens. When a list save fails
 * validation, the handlers rebuild the slot layout from a hidden count and queue a one-time client
 * script that shows the errors and reopens the edit section.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using TelmeLio;
using BririVio;
using ZENRETIX.Material_UI_Controls;
using GalmeNia;
using GalvoNor;
using static Community_Message_Center_Utilities;
using static PhoneSMS;
using static AESEncryption;

namespace Community_Message_Center
{
    public partial class Settings : System.Web.UI.Page
    {
        /// <summary>
        /// Setup runs only on the first request, not on postbacks, so the values posted back by the
        /// edit forms are not overwritten by reloaded database values before the click handlers
        /// read them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack == false)
            {
                // The `as string` cast makes the check pass only when the session value is stored
                // as a non-empty string; anything else falls to the else branch and the login
                // redirect.
                if (string.IsNullOrEmpty(Session["UserAutoSequenceID"] as string) == false)
                {
                    // check if user is adminstartor
                    if (Convert.ToInt32(Session["IsAdministrator"]) == 0)
                    {
                        // Passing true ends the response, so a user whose IsAdministrator value
                        // converts to 0 never reaches the loading code below.
                        Response.Redirect("~/Default.aspx", true);
                    }
                    // The multi-select's items are bound first; LoadUserData then marks which of
                    // them the user has through LoadUserGroups.
                    LoadMessage_Center_Groups();
                    LoadUserData();

                    // load security variables for user password creation
                    string strTableName = "community_message_center_application_security";
                    // Reads every row of the security table, but only the first row is used below.
                    string strQuery = @"SELECT * FROM " + strTableName + ";";
                    DataTable dt = DataAccess.RunSqlQuerywithDataTable(strQuery);
                    // Empty table: seeds one row with a minimum password length of 4 and every
                    // other minimum at 0, then queries again so that dt.Rows[0] exists for the
                    // reads that follow.
                    if (dt.Rows.Count == 0)
                    {
                        DataAccess.RunNonQueryTransaction(@"INSERT INTO " + strTableName + "(AppID, MinPasswordLength, MinNumericCharacters, MinSymbolCharacters, MinUpperCaseCharacters, MinLowerCaseCharacters, UpdateDate) " +
                            "VALUES ('" + 7.ToString() + @"',4,0,0,0,0, NOW());");
                        dt = DataAccess.RunSqlQuerywithDataTable(strQuery);
                    }
                    // The five minimums are copied into hidden fields, so their values are
                    // rendered into the page itself.
                    hdn_MinPasswordLength.Value = dt.Rows[0]["MinPasswordLength"].ToString();
                    hdn_MinSymbolCharacters.Value = dt.Rows[0]["MinSymbolCharacters"].ToString();
                    hdn_MinimumNumericCharacters.Value = dt.Rows[0]["MinNumericCharacters"].ToString();
                    hdn_MinimumLowerCaseCharacters.Value = dt.Rows[0]["MinLowerCaseCharacters"].ToString();
                    hdn_MinimumUpperCaseCharacters.Value = dt.Rows[0]["MinUpperCaseCharacters"].ToString();

                    // Wording depends on a setting: "district" unless LoadSettings reports
                    // IsStandaloneCM as true, in which case "organization".
                    string group_type = "district";
                    if (Convert.ToBoolean(LoadSettings().IsStandaloneCM))
                    {
                        group_type = "organization";
                    }
                    lbl_Welcome_Message.Text = "Here you can edit your contact information and subscribe to message categories, or ‘Groups’ as we call them, to hone in on " + group_type + " news that is relevant to you.";

                    // When UserIsOnlyAdmin reports true for this user, both "No longer interested"
                    // controls are disabled; btn_delete_user_Click repeats the same check on the
                    // server before deleting.
                    if (UserIsOnlyAdmin(Convert.ToInt32(Session["UserAutoSequenceID"])))
                    {
                        btn_edit_No_longer_interested.Enabled = false;
                        imgbtn_edit_No_longer_interested.Enabled = false;
                    }
                }
                else
                {
                    Response.Redirect("~/Login.aspx", true);
                }
            }
        }

        /// <summary>
        /// Binds the multi-select to every group not marked deleted, sorted by name, with only
        /// AutoSequenceID and GroupName returned; btn_save_groups_Click later looks up selected
        /// values among these items, and LoadUserGroups selects by GroupID, which matches
        /// AutoSequenceID through its join.
        /// </summary>
        protected void LoadMessage_Center_Groups()
        {
            string strTableName = "Community_Message_Center_Groups";
            DataTable dtGroups = DataAccess.RunSqlQuerywithDataTable(
                "SELECT AutoSequenceID, GroupName FROM " + strTableName + " WHERE IsDeleted = 0 ORDER BY GroupName ;");
            ms_Groups.DataSource = dtGroups;
            ms_Groups.DataBind();
        }

        /// <summary>
        /// Central refresh for the page: loads the name, then the email, phone and group sections
        /// and the avatar, and finally pushes three update panels to the browser.
        /// </summary>
        protected void LoadUserData()
        {
            string strUserTable = "Community_Message_Center_Users";
            string UserLang = "static_message_center_languages";
            // Convert.ToInt32 on a missing session value yields 0, which matches no user row.
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            // The inner join on MessageCenterLang means a user whose language code has no row in
            // the language table returns no row at all, so the name, lists and avatar are left as
            // they were, although the panels below are still refreshed.
            DataTable dtUserData = DataAccess.RunSqlQuerywithDataTable(
                @"SELECT cmcu.UserAutoSequenceID , 
                cmcu.FirstName , 
                cmcu.LastName , 
                cmcu.Address , 
                cmcu.Address2 , 
                cmcu.City , 
                cmcu.State , 
                cmcu.Zip , 
                cmcu.Password , 
                cmcu.MessageCenterLang , 
                cmsl.LanguageName 
            FROM " + strUserTable + " cmcu JOIN " + UserLang + " cmsl ON cmsl.TwilioLangCode = cmcu.MessageCenterLang " +
                    "WHERE cmcu.UserAutoSequenceID = '" + intUserAutoSequenceID.ToString() + "'");
            // Only the first returned row is used; the WHERE on the user ID is expected to match
            // at most one.
            if (dtUserData.Rows.Count > 0)
            {
                txt_FirstName.Text = dtUserData.Rows[0]["FirstName"].ToString();
                txt_LastName.Text = dtUserData.Rows[0]["LastName"].ToString();

                // The header and the summary label both show "First Last", built from the text
                // boxes just filled rather than from the row.
                lbl_Welcome_header.Text = txt_FirstName.Text + " " + txt_LastName.Text;
                lbl_account_data.Text = txt_FirstName.Text + " " + txt_LastName.Text;
                // Each of the three loaders queries its own table by the session ID and rewrites
                // only its own controls.
                LoadEmails();
                LoadPhones();
                LoadUserGroups();
                // The avatar is loaded by the browser from a web-service URL keyed by the user ID
                // rather than embedded here; the ID passes through Convert.ToInt16, so it must fit
                // the signed 16-bit range (at most 32767) or the conversion throws.
                div_img_UserAvatar.Attributes["style"] = "width:60px; height:60px; background-image: url('GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(Convert.ToInt32(intUserAutoSequenceID)).ToString() + "');";
            }
            // Refreshes the avatar, welcome-header and standard-user update panels so that a
            // partial postback carries the new values to the browser.
            update_avatar.Update();
            update_welcome_header.Update();
            update_Standard_User.Update();
        }

        /// <summary>
        /// Fills the read-only email list and the five email edit slots from the user's email rows,
        /// in the order the query returns them.
        /// </summary>
        protected void LoadEmails()
        {
            string strEmailTable = "Community_Message_Center_Emails";
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            DataTable dtEmails = DataAccess.RunSqlQuerywithDataTable(
                @"SELECT UserAutoSequenceID, EmailAutoSequenceID, Email, IsVerified FROM " + strEmailTable + " e " + "WHERE UserAutoSequenceID = '" + intUserAutoSequenceID.ToString() + "';");
            // Every slot is cleared first so that slots filled by an earlier load do not keep
            // stale addresses or delete IDs.
            lbl_Email_Data.Text = lbl_Email_Data.Text = txt_emailAddress1.Text = txt_emailAddress2.Text = txt_emailAddress3.Text = txt_emailAddress4.Text = txt_emailAddress5.Text = "";
            txt_emailAddress1.ImagebuttonAttribute = txt_emailAddress2.ImagebuttonAttribute = txt_emailAddress3.ImagebuttonAttribute = txt_emailAddress4.ImagebuttonAttribute = txt_emailAddress5.ImagebuttonAttribute = "";
            txt_emailAddress1.ImageUrl = txt_emailAddress2.ImageUrl = txt_emailAddress3.ImageUrl = txt_emailAddress4.ImageUrl = txt_emailAddress5.ImageUrl = "";
            // Slots 2 to 5 are hidden and the add button shown; slot 1's wrapper is never hidden
            // here, so one input stays visible even when the user has no email.
            div_email_address2_wrapper.Style.Add("display", "none");
            div_email_address3_wrapper.Style.Add("display", "none");
            div_email_address4_wrapper.Style.Add("display", "none");
            div_email_address5_wrapper.Style.Add("display", "none");
            div_new_email_button_wrapper.Style.Add("display", "grid");
            // col counts the rows seen and picks the slot; rows after the fifth are still added to
            // the label and still raise col, but get no slot.
            int col = 0;
            string trashCanPhoto = "../material_ui/delete_24px.svg";
            foreach (DataRow dr in dtEmails.Rows)
            {
                // The address is HTML-encoded because the label's text is emitted as markup with
                // "<br />" separators.
                lbl_Email_Data.Text += HttpUtility.HtmlEncode(dr["Email"].ToString()) + "<br />"; // Add this email to lbl_Email_Data
                col += 1;
                switch (col)
                {
                    case 1:
                        txt_emailAddress1.Text = dr["Email"].ToString();
                        // The row's EmailAutoSequenceID becomes the slot's delete key;
                        // AddEmailToDelete matches it against the ID reported by the clicked trash
                        // button.
                        txt_emailAddress1.ImagebuttonAttribute = dr["EmailAutoSequenceID"].ToString();
                        txt_emailAddress1.ImageUrl = trashCanPhoto;
                        div_email_address1_wrapper.Style.Add("display", "grid");
                        break;
                    case 2:
                        txt_emailAddress2.Text = dr["Email"].ToString();
                        txt_emailAddress2.ImagebuttonAttribute = dr["EmailAutoSequenceID"].ToString();
                        txt_emailAddress2.ImageUrl = trashCanPhoto;
                        div_email_address2_wrapper.Style.Add("display", "grid");
                        break;
                    case 3:
                        txt_emailAddress3.Text = dr["Email"].ToString();
                        txt_emailAddress3.ImagebuttonAttribute = dr["EmailAutoSequenceID"].ToString();
                        txt_emailAddress3.ImageUrl = trashCanPhoto;
                        div_email_address3_wrapper.Style.Add("display", "grid");
                        break;
                    case 4:
                        txt_emailAddress4.Text = dr["Email"].ToString();
                        txt_emailAddress4.ImagebuttonAttribute = dr["EmailAutoSequenceID"].ToString();
                        txt_emailAddress4.ImageUrl = trashCanPhoto;
                        div_email_address4_wrapper.Style.Add("display", "grid");
                        break;
                    case 5:
                        txt_emailAddress5.Text = dr["Email"].ToString();
                        txt_emailAddress5.ImagebuttonAttribute = dr["EmailAutoSequenceID"].ToString();
                        txt_emailAddress5.ImageUrl = trashCanPhoto;
                        div_email_address5_wrapper.Style.Add("display", "grid");
                        // With five addresses every slot is full, so the add button is hidden.
                        div_new_email_button_wrapper.Style.Add("display", "none");
                        break;
                    default:
                        break;
                }
            }
            // Stores how many slots are shown so that a failed save can rebuild them; zero rows
            // still records 1 because slot 1 stays visible. Example: 0 rows gives "1", 3 rows
            // gives "3".
            hdn_emails_count.Value = Convert.ToString(col == 0 ? 1 : col);
            // With exactly one email the label's top margin is removed.
            if (col == 1)
            {
                lbl_Email_Data.Style.Remove("margin-top");
            }
        }

        /// <summary>
        /// Uses the same five-slot scheme as LoadEmails for phone numbers, adding each slot's SMS
        /// checkbox.
        /// </summary>
        protected void LoadPhones()
        {
            string strPhoneTable = "Community_Message_Center_Phones";
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            // The query formats the stored digits for display: a stored 5551234567 becomes "(555)
            // 123-4567" from SUBSTR pieces of 3, 3 and the rest; btn_save_phones_Click strips that
            // formatting back to digits on save.
            DataTable dtPhones = DataAccess.RunSqlQuerywithDataTable(
                @"SELECT UserAutoSequenceID, PhoneAutoSequenceID, CONCAT( '(', SUBSTR(Number, 1, 3), ') ', SUBSTR(Number, 4, 3), '-', SUBSTR(number, 7)) AS Number, IsVoiceVerified, IsSMSVerified FROM " + strPhoneTable + " e " + "WHERE UserAutoSequenceID = '" + intUserAutoSequenceID.ToString() + "';");
            lbl_phone_Data.Text = txt_number1.Text = txt_number2.Text = txt_number3.Text = txt_number4.Text = txt_number5.Text = "";
            txt_number1.ImagebuttonAttribute = txt_number2.ImagebuttonAttribute = txt_number3.ImagebuttonAttribute = txt_number4.ImagebuttonAttribute = txt_number5.ImagebuttonAttribute = "";
            txt_number1.ImageUrl = txt_number2.ImageUrl = txt_number3.ImageUrl = txt_number4.ImageUrl = txt_number5.ImageUrl = "";
            // The SMS boxes are unchecked here too, so a slot that this reload leaves empty never
            // keeps an earlier tick.
            cb_SMS1.Checked = cb_SMS2.Checked = cb_SMS3.Checked = cb_SMS4.Checked = cb_SMS5.Checked = false;
            // Slots 2 to 5 are hidden and slot 1 stays visible; the add-phone button's display is
            // changed only when a fifth phone loads.
            div_phone2_wrapper.Style.Add("display", "none");
            div_phone3_wrapper.Style.Add("display", "none");
            div_phone4_wrapper.Style.Add("display", "none");
            div_phone5_wrapper.Style.Add("display", "none");
            int col = 0;
            string trashCanPhoto = "../material_ui/delete_24px.svg";
            foreach (DataRow dr in dtPhones.Rows)
            {
                lbl_phone_Data.Text += dr["Number"].ToString() + "<br />"; // Add this phone to lbl_Phone_Data
                col += 1;
                switch (col)
                {
                    case 1:
                        txt_number1.Text = dr["Number"].ToString();
                        txt_number1.ImagebuttonAttribute = dr["PhoneAutoSequenceID"].ToString();
                        txt_number1.ImageUrl = trashCanPhoto;
                        // IsSMSVerified is read as an integer and then turned into a bool, so 0
                        // leaves the box unchecked and any non-zero value checks it.
                        cb_SMS1.Checked = Convert.ToBoolean(Convert.ToInt32(dr["IsSMSVerified"]));
                        div_phone1_wrapper.Style.Add("display", "grid");
                        break;
                    case 2:
                        txt_number2.Text = dr["Number"].ToString();
                        txt_number2.ImagebuttonAttribute = dr["PhoneAutoSequenceID"].ToString();
                        txt_number2.ImageUrl = trashCanPhoto;
                        cb_SMS2.Checked = Convert.ToBoolean(Convert.ToInt32(dr["IsSMSVerified"]));
                        div_phone2_wrapper.Style.Add("display", "grid");
                        break;
                    case 3:
                        txt_number3.Text = dr["Number"].ToString();
                        txt_number3.ImagebuttonAttribute = dr["PhoneAutoSequenceID"].ToString();
                        txt_number3.ImageUrl = trashCanPhoto;
                        cb_SMS3.Checked = Convert.ToBoolean(Convert.ToInt32(dr["IsSMSVerified"]));
                        div_phone3_wrapper.Style.Add("display", "grid");
                        break;
                    case 4:
                        txt_number4.Text = dr["Number"].ToString();
                        txt_number4.ImagebuttonAttribute = dr["PhoneAutoSequenceID"].ToString();
                        txt_number4.ImageUrl = trashCanPhoto;
                        cb_SMS4.Checked = Convert.ToBoolean(Convert.ToInt32(dr["IsSMSVerified"]));
                        div_phone4_wrapper.Style.Add("display", "grid");
                        break;
                    case 5:
                        txt_number5.Text = dr["Number"].ToString();
                        txt_number5.ImagebuttonAttribute = dr["PhoneAutoSequenceID"].ToString();
                        txt_number5.ImageUrl = trashCanPhoto;
                        cb_SMS5.Checked = Convert.ToBoolean(Convert.ToInt32(dr["IsSMSVerified"]));
                        div_phone5_wrapper.Style.Add("display", "grid");
                        div_new_phone_button_wrapper.Style.Add("display", "none");
                        break;
                    default:
                        break;
                }
            }
            // Same rule as for emails: zero phones still records 1 visible slot.
            hdn_phones_count.Value = Convert.ToString(col == 0 ? 1 : col);
            if (col == 1)
            {
                lbl_phone_Data.Style.Remove("margin-top");
            }

            // Each phone appends "<br />", so any loaded phone makes the text longer than 2
            // characters and switches the button to "Edit"; an empty list shows the add prompt
            // instead.
            if (lbl_phone_Data.Text.Length > 2)
            {
                btn_Phone_Edit.Text = "Edit";
                imgbtn_Phone_Edit.ImageUrl = "ZENRETIX_Styles/material_ui/edit_blue_NOFILL_24px.svg";
            }
            else
            {
                btn_Phone_Edit.Text = "+ Add phone";
                imgbtn_Phone_Edit.ImageUrl = "ZENRETIX_Styles/material_ui/plusSymbolBlue.svg";
            }
        }

        /// <summary>
        /// Saves a new password only when the trimmed input is non-empty; a blank field just
        /// refreshes the page data.
        /// </summary>
        protected void btn_save_Password_Click(object sender, EventArgs e)
        {
            string strUserTable = "Community_Message_Center_Users";
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            string AppName, key;
            // The same connection object is handed to both helper calls below; this method does
            // not open or close it itself.
            MySqlConnection Conn = new MySqlConnection(DataAccess.ConnectionString());
            string StringToCryptFrom = "";
            if (txt_Password1.Text.Trim().Length > 0)
            {
                StringToCryptFrom = txt_Password1.Text.Trim();
                // Returns the key and, through the out parameter, AppName; AppName must parse as a
                // 16-bit integer for the Convert.ToInt16 in the next call.
                key = Common_thread_safe.GetClientNumFromMostRecentDatabaseYear(out AppName, Conn);
                // The stored value is the output of EcryptPassword for the trimmed text, that key,
                // the Community_Message_Center application ID and the numeric AppName; it
                // overwrites the user's Password column.
                string EncryptedPassword = EcryptPassword(StringToCryptFrom, key, Convert.ToInt16(AppAESIDs.Community_Message_Center), Convert.ToInt16(AppName), Conn);
                DataAccess.RunNonQueryTransaction("UPDATE " + strUserTable + " SET Password='" + EncryptedPassword + "' " + "WHERE (UserAutoSequenceID='" + intUserAutoSequenceID.ToString() + "');");
            }
            LoadUserData();
        }

        /// <summary>
        /// Saves the first and last name as command parameters after trimming each and passing it
        /// through StringCleaner, then reloads so that the header shows the new name.
        /// </summary>
        protected void btn_update_Click(object sender, EventArgs e)
        {
            string strUserTable = "Community_Message_Center_Users";
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            string StringCleaner1 = Common_thread_safe.StringCleaner(txt_FirstName.Text.Trim());
            string StringCleaner2 = Common_thread_safe.StringCleaner(txt_LastName.Text.Trim());
            MySqlConnection Conn = new MySqlConnection(DataAccess.ConnectionString());
            MySqlCommand cmdUpdateName = new MySqlCommand
            {
                CommandText = "UPDATE " + strUserTable + " SET FirstName = @FirstName, LastName = @LastName " +
                    "WHERE (UserAutoSequenceID = @UserAutoSequenceID);"
            };
            cmdUpdateName.Parameters.AddWithValue("@FirstName", StringCleaner1);
            cmdUpdateName.Parameters.AddWithValue("@LastName", StringCleaner2);
            cmdUpdateName.Parameters.AddWithValue("@UserAutoSequenceID", intUserAutoSequenceID);
            DataAccess.SendMySQLCommand(cmdUpdateName);
            LoadUserData();
        }

        /// <summary>
        /// Replaces the user's group subscriptions with one DELETE of all their rows followed by
        /// one INSERT per selected value, sent together in a single RunNonQueryTransaction call.
        /// Example: selected values 3 and 8 produce DELETE; INSERT (…,'3'); INSERT (…,'8').
        /// Selecting nothing leaves only the DELETE, so the user ends with no groups.
        /// </summary>
        protected void btn_save_groups_Click(object sender, EventArgs e)
        {
            string strTableName = "Community_Message_Center_User_Groups";
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            string strQuery = "DELETE FROM " + strTableName + " WHERE UserAutoSequenceID = " + intUserAutoSequenceID.ToString() + ";";
            foreach (object groupID in ms_Groups.Value)
            {
                // Each selected value is matched back to a bound item, and that item's own Value
                // is what gets inserted.
                MultiSelectItem item = ms_Groups.Items.FindChildByValue(groupID.ToString());
                strQuery += "INSERT INTO " + strTableName + " (`UserAutoSequenceID`, `GroupID`) " +
                    "VALUES ('" + intUserAutoSequenceID.ToString() + "', '" + item.Value + "');";
            }
            DataAccess.RunNonQueryTransaction(strQuery);
            LoadUserData();
        }

        /// <summary>
        /// Shows the user's non-deleted groups as a semicolon-separated list and marks them as
        /// chosen in the multi-select.
        /// </summary>
        protected void LoadUserGroups()
        {
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            string strUserGroupTableName = "Community_Message_Center_User_Groups";
            string strGroupTableName = "Community_Message_Center_Groups";
            // The join drops subscriptions to groups marked deleted, so they appear neither in the
            // label nor among the chosen values.
            DataTable dtGroups = DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                    "ug.AutoSequenceID, " +
                    "ug.UserAutoSequenceID, " +
                    "ug.GroupID, " +
                    "g.GroupName " +
                "FROM " + strUserGroupTableName + " ug " +
                "JOIN " + strGroupTableName + " g ON g.AutoSequenceID = ug.GroupID " +
                "WHERE g.IsDeleted = 0 AND ug.UserAutoSequenceID=" + intUserAutoSequenceID.ToString() + " ORDER BY g.GroupName; ");
            lbl_Groups_Data.Text = "";
            // Collects each joined row's GroupID as a string; assigning the list to
            // ms_Groups.Value marks those groups as chosen, which btn_save_groups_Click later
            // reads back.
            List<object> deselectedGroups = new List<object>();
            foreach (DataRow dr in dtGroups.Rows)
            {
                deselectedGroups.Add(dr["GroupID"].ToString());
                lbl_Groups_Data.Text += dr["GroupName"].ToString() + "; ";
            }
            ms_Groups.Value = deselectedGroups;
            // Example: groups "A" and "B" build "A; B; ", and removing the last two characters
            // leaves "A; B". Empty text means no groups, so the add prompt shows and lb_more is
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
        /// Cancel drops unsaved edits by reloading every section from the database; this also
        /// undoes slot changes made by the trash buttons, which are never written on their own.
        /// </summary>
        protected void btn_cancel_Edit_Click(object sender, EventArgs e)
        {
            LoadUserData();
        }

        /// <summary>
        /// Saves an avatar sent as base64 text in hdn_avatar_Data.
        /// </summary>
        protected void btn_save_Avatar_Click(object sender, EventArgs e)
        {
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            // Only the "data:image/png;base64," prefix is stripped; any other content must already
            // be bare base64, or FromBase64String throws a FormatException.
            byte[] bAvatar = Convert.FromBase64String(hdn_avatar_Data.Value.ToString().Replace("data:image/png;base64,", ""));
            // The preview URL is built from the bytes as received, before the resize below.
            string strAvatarDataUrl = "data:image/png;base64," + Convert.ToBase64String(bAvatar);
            // An empty payload skips resizing, and an empty byte array is then written to
            // User_Avatar.
            if (bAvatar.Length > 0)
            {
                // Resized through ResizeUploadedImages with 150 and 150 as the target size.
                bAvatar = Graphics_Utilities.ResizeUploadedImages(bAvatar, 150, 150);
            }
            MySqlCommand cmdSaveAvatar = new MySqlCommand
            {
                CommandText = "UPDATE Community_Message_Center_Users " +
                    "SET User_Avatar = @User_Avatar " +
                    "WHERE UserAutoSequenceID = @UserAutoSequenceID;"
            };
            cmdSaveAvatar.Parameters.AddWithValue("@User_Avatar", bAvatar);
            cmdSaveAvatar.Parameters.AddWithValue("@UserAutoSequenceID", intUserAutoSequenceID);
            DataAccess.SendMySQLCommand(cmdSaveAvatar);
            LoadUserData();
            // Must come after LoadUserData, which sets this same style to the web-service URL;
            // setting it last makes the page show the just-sent image.
            div_img_UserAvatar.Attributes["style"] = "width:60px; height:60px; background-image: url('" + strAvatarDataUrl + "');";
        }

        /// <summary>
        /// Saves an avatar from FileUploader when it holds bytes; with no file the handler only
        /// reloads the page data.
        /// </summary>
        protected void btn_fu_upload_Click(object sender, EventArgs e)
        {
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            if (FileUploader.GetBytes != null)
            {
                byte[] bAvatar = Graphics_Utilities.ResizeUploadedImages(FileUploader.GetBytes, 150, 150);
                MySqlCommand cmdSaveAvatar = new MySqlCommand
                {
                    CommandText = "UPDATE Community_Message_Center_Users " +
                    "SET User_Avatar = @User_Avatar " +
                    "WHERE UserAutoSequenceID = @UserAutoSequenceID;"
                };
                cmdSaveAvatar.Parameters.AddWithValue("@User_Avatar", bAvatar);
                cmdSaveAvatar.Parameters.AddWithValue("@UserAutoSequenceID", intUserAutoSequenceID);
                DataAccess.SendMySQLCommand(cmdSaveAvatar);
                // LoadUserData below writes this same style again with the same URL.
                div_img_UserAvatar.Attributes["style"] = "width:60px; height:60px; background-image: url('GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(Convert.ToInt32(intUserAutoSequenceID)).ToString() + "');";
            }

            LoadUserData();
        }

        /// <summary>
        /// Soft-deletes the current user unless UserIsOnlyAdmin reports them as the only admin; in
        /// that case nothing is written and no message is shown.
        /// </summary>
        protected void btn_delete_user_Click(object sender, EventArgs e)
        {
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);

            // The UpdateDate written below is 31 days before the current server time.
            DateTime date = DateTime.Now;
            date = date.AddDays(-31);

            string strUserTable = "Community_Message_Center_Users";
            if (!UserIsOnlyAdmin(intUserAutoSequenceID))
            {
                // Sets IsDeleted instead of removing the row; the date is formatted "yyyy-MM-dd
                // H:mm:ss", so the hour is not zero-padded.
                DataAccess.RunNonQueryTransaction(@"UPDATE " + strUserTable + " SET IsDeleted='1', UpdateDate='" + date.ToString("yyyy-MM-dd H:mm:ss") + "' " + "WHERE (UserAutoSequenceID='" + intUserAutoSequenceID.ToString() + "')");
                // TrashRemoval is called after the update and before sign-out.
                TrashRemoval();
                // Sign-out, session end and redirect run in this order, so the login redirect
                // leaves neither a forms ticket nor a session for the deleted account.
                System.Web.Security.FormsAuthentication.SignOut();
                Session.Abandon();
                System.Web.Security.FormsAuthentication.RedirectToLoginPage();
            }
        }

        /// <summary>
        /// Validates the five phone slots and, only if every filled slot passes, replaces all of
        /// the user's phone rows with them.
        /// </summary>
        protected void btn_save_phones_Click(object sender, EventArgs e)
        {
            string strPhoneTable = "Community_Message_Center_Phones";
            // saved turns false at any failing slot, but checking goes on, so each bad slot gets
            // its own message; error_lbl ends as the number of the last failing slot, or -1 if
            // none failed.
            bool saved = true;
            int error_lbl = -1;
            string jsError = "";
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);

            // check for integer text input
            string PhoneFirstClean = new string(Common_thread_safe.StringCleaner(txt_number1.Text.Trim()).Where(char.IsDigit).ToArray());
            // Each slot is passed through StringCleaner and reduced to its digits, so formatted
            // text such as "(555) 123-4567" becomes "5551234567"; a blank slot becomes empty and
            // is skipped entirely.
            string PhoneSecondClean = new string(Common_thread_safe.StringCleaner(txt_number2.Text.Trim()).Where(char.IsDigit).ToArray());
            string PhoneThirdClean = new string(Common_thread_safe.StringCleaner(txt_number3.Text.Trim()).Where(char.IsDigit).ToArray());
            string PhoneFourthClean = new string(Common_thread_safe.StringCleaner(txt_number4.Text.Trim()).Where(char.IsDigit).ToArray());
            string PhoneFifthClean = new string(Common_thread_safe.StringCleaner(txt_number5.Text.Trim()).Where(char.IsDigit).ToArray());

            // A missing session gives 0, which skips all checks and writes; saved stays true, so
            // the page just reloads.
            if (intUserAutoSequenceID > 0)
            {
                string strQuery = "";
                if (PhoneFirstClean.Length > 0)
                {
                    // Checks run in a fixed order per slot: first IsPhoneUnique for this user and,
                    // from slot 2 on, equality with the earlier slots' digits, and only then the
                    // exact length of 10. A number failing both checks is reported as already in
                    // use.
                    if (IsPhoneUnique(PhoneFirstClean, intUserAutoSequenceID) == false)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_number1.ClientID + "', 'Number already in use');";
                        saved = false;
                        error_lbl = 1;
                        // Under an error the checkbox wrapper becomes static with a 22px bottom
                        // margin; a valid slot goes back to relative with -1px.
                        div_cb_SMS1.Style.Add("position", "static");
                        div_cb_SMS1.Style.Add("margin-bottom", "22px");
                    }
                    else if (PhoneFirstClean.Length != 10)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_number1.ClientID + "', 'Invalid number');";
                        saved = false;
                        error_lbl = 1;
                        div_cb_SMS1.Style.Add("position", "static");
                        div_cb_SMS1.Style.Add("margin-bottom", "22px");
                    }
                    else
                    {
                        // Voice verification is written as 1 in every insert; the SMS flag is the
                        // slot's checkbox as 0 or 1. The digits are placed into the SQL text as a
                        // quoted value.
                        strQuery += "INSERT INTO " + strPhoneTable +
                            " (UserAutoSequenceID, Number, IsVoiceVerified, IsSMSVerified, UpdateDate) " +
                            "VALUES ('" + intUserAutoSequenceID.ToString() + "', '" + PhoneFirstClean + "', 1, " + Convert.ToInt32(cb_SMS1.Checked).ToString() + ", NOW());";
                        div_cb_SMS1.Style.Add("position", "relative");
                        div_cb_SMS1.Style.Add("margin-bottom", "-1px");
                    }
                }

                if (PhoneSecondClean.Length > 0)
                {
                    // Comparing with earlier slots also catches a number repeated within the form,
                    // even when the earlier slot itself failed. Example: slots 1 and 2 both
                    // 5551234567 makes slot 2 show "Number already in use".
                    if (IsPhoneUnique(PhoneSecondClean, intUserAutoSequenceID) == false || PhoneSecondClean == PhoneFirstClean)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_number2.ClientID + "', 'Number already in use');";
                        saved = false;
                        error_lbl = 2;
                        div_cb_SMS2.Style.Add("position", "static");
                        div_cb_SMS2.Style.Add("margin-bottom", "22px");
                    }
                    else if (PhoneSecondClean.Length != 10)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_number2.ClientID + "', 'Invalid number');";
                        saved = false;
                        error_lbl = 2;
                        div_cb_SMS2.Style.Add("position", "static");
                        div_cb_SMS2.Style.Add("margin-bottom", "22px");
                    }
                    else
                    {
                        strQuery += "INSERT INTO " + strPhoneTable +
                            " (UserAutoSequenceID, Number, IsVoiceVerified, IsSMSVerified, UpdateDate) " +
                            "VALUES ('" + intUserAutoSequenceID.ToString() + "', '" + PhoneSecondClean + "', 1, " + Convert.ToInt32(cb_SMS2.Checked).ToString() + ", NOW());";
                        div_cb_SMS2.Style.Add("position", "relative");
                        div_cb_SMS2.Style.Add("margin-bottom", "-1px");
                    }
                }

                if (PhoneThirdClean.Length > 0)
                {
                    if (IsPhoneUnique(PhoneThirdClean, intUserAutoSequenceID) == false || PhoneThirdClean == PhoneFirstClean || PhoneThirdClean == PhoneSecondClean)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_number3.ClientID + "', 'Number already in use');";
                        saved = false;
                        error_lbl = 3;
                        div_cb_SMS3.Style.Add("position", "static");
                        div_cb_SMS3.Style.Add("margin-bottom", "22px");
                    }
                    else if (PhoneThirdClean.Length != 10)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_number3.ClientID + "', 'Invalid number');";
                        saved = false;
                        error_lbl = 3;
                        div_cb_SMS3.Style.Add("position", "static");
                        div_cb_SMS3.Style.Add("margin-bottom", "22px");
                    }
                    else
                    {
                        strQuery += "INSERT INTO " + strPhoneTable +
                            " (UserAutoSequenceID, Number, IsVoiceVerified, IsSMSVerified, UpdateDate) " +
                            "VALUES ('" + intUserAutoSequenceID.ToString() + "', '" + PhoneThirdClean + "', 1, " + Convert.ToInt32(cb_SMS3.Checked).ToString() + ", NOW());";
                        div_cb_SMS3.Style.Add("position", "relative");
                        div_cb_SMS3.Style.Add("margin-bottom", "-1px");
                    }
                }

                if (PhoneFourthClean.Length > 0)
                {
                    if (IsPhoneUnique(PhoneFourthClean, intUserAutoSequenceID) == false || PhoneFourthClean == PhoneFirstClean || PhoneFourthClean == PhoneSecondClean || PhoneFourthClean == PhoneThirdClean)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_number4.ClientID + "', 'Number already in use');";
                        saved = false;
                        error_lbl = 4;
                        div_cb_SMS4.Style.Add("position", "static");
                        div_cb_SMS4.Style.Add("margin-bottom", "22px");
                    }
                    else if (PhoneFourthClean.Length != 10)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_number4.ClientID + "', 'Invalid number');";
                        saved = false;
                        error_lbl = 4;
                        div_cb_SMS4.Style.Add("position", "static");
                        div_cb_SMS4.Style.Add("margin-bottom", "22px");
                    }
                    else
                    {
                        strQuery += "INSERT INTO " + strPhoneTable +
                                    " (UserAutoSequenceID, Number, IsVoiceVerified, IsSMSVerified, UpdateDate) " +
                                    "VALUES ('" + intUserAutoSequenceID.ToString() + "', '" + PhoneFourthClean + "', 1, " + Convert.ToInt32(cb_SMS4.Checked).ToString() + ", NOW());";
                        div_cb_SMS4.Style.Add("position", "relative");
                        div_cb_SMS4.Style.Add("margin-bottom", "-1px");
                    }
                }

                if (PhoneFifthClean.Length > 0)
                {
                    if (IsPhoneUnique(PhoneFifthClean, intUserAutoSequenceID) == false || PhoneFifthClean == PhoneFirstClean || PhoneFifthClean == PhoneSecondClean || PhoneFifthClean == PhoneThirdClean || PhoneFifthClean == PhoneFourthClean)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_number5.ClientID + "', 'Number already in use');";
                        saved = false;
                        error_lbl = 5;
                        div_cb_SMS5.Style.Add("position", "static");
                        div_cb_SMS5.Style.Add("margin-bottom", "22px");
                    }
                    else if (PhoneFifthClean.Length != 10)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_number5.ClientID + "', 'Invalid number');";
                        saved = false;
                        error_lbl = 5;
                        div_cb_SMS5.Style.Add("position", "static");
                        div_cb_SMS5.Style.Add("margin-bottom", "22px");
                    }
                    else
                    {
                        strQuery += "INSERT INTO " + strPhoneTable +
                                    " (UserAutoSequenceID, Number, IsVoiceVerified, IsSMSVerified, UpdateDate) " +
                                    "VALUES ('" + intUserAutoSequenceID.ToString() + "', '" + PhoneFifthClean + "', 1, " + Convert.ToInt32(cb_SMS5.Checked).ToString() + ", NOW());";
                        div_cb_SMS5.Style.Add("position", "relative");
                        div_cb_SMS5.Style.Add("margin-bottom", "-1px");
                    }
                }

                // Writes only when every filled slot passed: all existing phones are deleted, then
                // the built INSERTs run, through two separate RunNonQueryTransaction calls. With
                // every slot blank this leaves the user with no phones.
                if (saved)
                {
                    DataAccess.RunNonQueryTransaction("DELETE FROM " + strPhoneTable + " WHERE (UserAutoSequenceID='" + intUserAutoSequenceID.ToString() + "');");
                    if (strQuery != "")
                    {
                        DataAccess.RunNonQueryTransaction(strQuery);
                    }
                }
            }

            // recreate the original view if there was a server error
            if (saved == false)
            {
                // On failure nothing is reloaded from the database. When the last failing slot is
                // also the last shown slot, the add button gets a 21px top margin.
                if (error_lbl == Convert.ToInt32(hdn_phones_count.Value))
                {
                    div_new_phone_button_wrapper.Style.Add("margin-top", "21px");
                }
                // Re-shows slots 1 up to the count stored by LoadPhones or AddPhoneToDelete; a
                // count of 5 also hides the add button, and any other value shows nothing extra.
                switch (Convert.ToInt32(hdn_phones_count.Value))
                {
                    case 1:
                        div_phone1_wrapper.Style.Add("display", "grid");
                        break;
                    case 2:
                        div_phone1_wrapper.Style.Add("display", "grid");
                        div_phone2_wrapper.Style.Add("display", "grid");
                        break;
                    case 3:
                        div_phone1_wrapper.Style.Add("display", "grid");
                        div_phone2_wrapper.Style.Add("display", "grid");
                        div_phone3_wrapper.Style.Add("display", "grid");
                        break;
                    case 4:
                        div_phone1_wrapper.Style.Add("display", "grid");
                        div_phone2_wrapper.Style.Add("display", "grid");
                        div_phone3_wrapper.Style.Add("display", "grid");
                        div_phone4_wrapper.Style.Add("display", "grid");
                        break;
                    case 5:
                        div_phone1_wrapper.Style.Add("display", "grid");
                        div_phone2_wrapper.Style.Add("display", "grid");
                        div_phone3_wrapper.Style.Add("display", "grid");
                        div_phone4_wrapper.Style.Add("display", "grid");
                        div_phone5_wrapper.Style.Add("display", "grid");
                        div_new_phone_button_wrapper.Style.Add("display", "none");
                        break;
                    default:
                        break;
                }
                // OpenEditItem is appended after the error calls, so the phone edit section is
                // reopened once the messages are set.
                jsError += "OpenEditItem('" + btn_Phone_Edit.ClientID + "', '" + imgbtn_Phone_Edit.ClientID + "', 'editPhone', 'editPhone_buttons');";
                // The calls are wrapped in a function added to Sys.Application's load event that
                // removes itself on its first run, so it fires once, after the next client load,
                // including one caused by a partial postback.
                string jsScript = "function f(){" + jsError + " Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                // Registered under the key "error", the same key used by the email save and by
                // both delete handlers.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "error", jsScript, true);
            }
            else
            {
                // On success everything is reloaded, which reformats the saved numbers and resets
                // the slots and hidden count.
                LoadUserData();
            }
        }

        /// <summary>
        /// Uses the same validate-then-replace scheme as the phone save, but for emails, with the
        /// addresses sent as command parameters.
        /// </summary>
        protected void btn_save_emails_Click(object sender, EventArgs e)
        {
            string strEmailTable = "Community_Message_Center_Emails";
            bool saved = true;
            int error_lbl = -1;
            string jsError = "";
            int intUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            // One command collects @Email1 to @Email5, but only for slots that pass, so its
            // parameters always match the INSERTs gathered in strQuery.
            MySqlCommand cmdInsertEmails = new MySqlCommand();

            string EmailFirstClean = Common_thread_safe.StringCleaner(txt_emailAddress1.Text.Trim());
            string EmailSecondClean = Common_thread_safe.StringCleaner(txt_emailAddress2.Text.Trim());
            string EmailThirdClean = Common_thread_safe.StringCleaner(txt_emailAddress3.Text.Trim());
            string EmailFourthClean = Common_thread_safe.StringCleaner(txt_emailAddress4.Text.Trim());
            string EmailFifthClean = Common_thread_safe.StringCleaner(txt_emailAddress5.Text.Trim());

            if (intUserAutoSequenceID > 0)
            {
                string strQuery = "";
                if (EmailFirstClean.Length > 0)
                {
                    // Uniqueness is checked on the trimmed text as typed, while the comparison
                    // with earlier slots and the stored value use the StringCleaner output. No
                    // address format is checked; a slot only has to be non-empty and unique.
                    if (IsEmailAddressUnique(txt_emailAddress1.Text.Trim(), intUserAutoSequenceID) == false)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_emailAddress1.ClientID + "', 'Email already in use');";
                        saved = false;
                        error_lbl = 1;
                    }
                    else
                    {
                        strQuery += "INSERT INTO " + strEmailTable + " (UserAutoSequenceID, Email, IsVerified, UpdateDate) " +
                            "VALUES ('" + intUserAutoSequenceID.ToString() + "', @Email1, 1, NOW());";
                        cmdInsertEmails.Parameters.AddWithValue("@Email1", EmailFirstClean);
                    }
                }

                if (EmailSecondClean.Length > 0)
                {
                    // Example: the same address in slots 1 and 2 makes slot 2 show "Email already
                    // in use", while slot 1 may still pass.
                    if (IsEmailAddressUnique(txt_emailAddress2.Text.Trim(), intUserAutoSequenceID) == false || EmailSecondClean == EmailFirstClean)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_emailAddress2.ClientID + "', 'Email already in use');";
                        saved = false;
                        error_lbl = 2;
                    }
                    else
                    {
                        strQuery += "INSERT INTO " + strEmailTable + " (UserAutoSequenceID, Email, IsVerified, UpdateDate) " +
                            "VALUES ('" + intUserAutoSequenceID.ToString() + "', @Email2, 1, NOW());";
                        cmdInsertEmails.Parameters.AddWithValue("@Email2", EmailSecondClean);
                    }
                }

                if (EmailThirdClean.Length > 0)
                {
                    if (IsEmailAddressUnique(txt_emailAddress3.Text.Trim(), intUserAutoSequenceID) == false || EmailThirdClean == EmailFirstClean || EmailThirdClean == EmailSecondClean)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_emailAddress3.ClientID + "', 'Email already in use');";
                        saved = false;
                        error_lbl = 3;
                    }
                    else
                    {
                        strQuery += "INSERT INTO " + strEmailTable + " (UserAutoSequenceID, Email, IsVerified, UpdateDate) " +
                            "VALUES ('" + intUserAutoSequenceID.ToString() + "', @Email3, 1, NOW());";
                        cmdInsertEmails.Parameters.AddWithValue("@Email3", EmailThirdClean);
                    }
                }

                if (EmailFourthClean.Length > 0)
                {
                    if (IsEmailAddressUnique(txt_emailAddress4.Text.Trim(), intUserAutoSequenceID) == false || EmailFourthClean == EmailFirstClean || EmailFourthClean == EmailSecondClean || EmailFourthClean == EmailThirdClean)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_emailAddress4.ClientID + "', 'Email already in use');";
                        saved = false;
                        error_lbl = 4;
                    }
                    else
                    {
                        strQuery += "INSERT INTO " + strEmailTable + " (UserAutoSequenceID, Email, IsVerified, UpdateDate) " +
                            "VALUES ('" + intUserAutoSequenceID.ToString() + "', @Email4, 1, NOW());";
                        cmdInsertEmails.Parameters.AddWithValue("@Email4", EmailFourthClean);
                    }
                }

                if (EmailFifthClean.Length > 0)
                {
                    if (IsEmailAddressUnique(txt_emailAddress5.Text.Trim(), intUserAutoSequenceID) == false || EmailFifthClean == EmailFirstClean || EmailFifthClean == EmailSecondClean || EmailFifthClean == EmailThirdClean || EmailFifthClean == EmailFourthClean)
                    {
                        jsError += "TextFieldErrorMessage('" + txt_emailAddress5.ClientID + "', 'Email already in use');";
                        saved = false;
                        error_lbl = 5;
                    }
                    else
                    {
                        strQuery += "INSERT INTO " + strEmailTable + " (UserAutoSequenceID, Email, IsVerified, UpdateDate) " +
                            "VALUES ('" + intUserAutoSequenceID.ToString() + "', @Email5, 1, NOW());";
                        cmdInsertEmails.Parameters.AddWithValue("@Email5", EmailFifthClean);
                    }
                }

                // Passing every check with nothing to insert means all slots were blank; at least
                // one email is required, so slot 1 gets "Valid email is required" and nothing is
                // written. error_lbl stays at -1 in this case.
                if (saved && (strQuery.Length == 0))
                {
                    jsError += "TextFieldErrorMessage('" + txt_emailAddress1.ClientID + "', 'Valid email is required');";
                    saved = false;
                }

                // Deletes all of the user's emails and then sends the parameterized INSERTs;
                // strQuery is never empty here because of the check above.
                if (saved)
                {
                    DataAccess.RunNonQueryTransaction("DELETE FROM " + strEmailTable + " WHERE (UserAutoSequenceID='" + intUserAutoSequenceID.ToString() + "');");
                    if (strQuery != "")
                    {
                        cmdInsertEmails.CommandText = strQuery;
                        DataAccess.SendMySQLCommand(cmdInsertEmails);
                    }
                }
            }

            // recreate the original view if there was a server error
            if (saved == false)
            {
                // When the last failing slot is the last shown slot, the add button gets a 17px
                // top margin.
                if (error_lbl == Convert.ToInt32(hdn_emails_count.Value))
                {
                    div_new_email_button_wrapper.Style.Add("margin-top", "17px");
                }
                // Re-shows slots 1 up to the stored count, as in the phone handler; a count of 5
                // also hides the add button.
                switch (Convert.ToInt32(hdn_emails_count.Value))
                {
                    case 1:
                        div_email_address1_wrapper.Style.Add("display", "grid");
                        break;
                    case 2:
                        div_email_address1_wrapper.Style.Add("display", "grid");
                        div_email_address2_wrapper.Style.Add("display", "grid");
                        break;
                    case 3:
                        div_email_address1_wrapper.Style.Add("display", "grid");
                        div_email_address2_wrapper.Style.Add("display", "grid");
                        div_email_address3_wrapper.Style.Add("display", "grid");
                        break;
                    case 4:
                        div_email_address1_wrapper.Style.Add("display", "grid");
                        div_email_address2_wrapper.Style.Add("display", "grid");
                        div_email_address3_wrapper.Style.Add("display", "grid");
                        div_email_address4_wrapper.Style.Add("display", "grid");
                        break;
                    case 5:
                        div_email_address1_wrapper.Style.Add("display", "grid");
                        div_email_address2_wrapper.Style.Add("display", "grid");
                        div_email_address3_wrapper.Style.Add("display", "grid");
                        div_email_address4_wrapper.Style.Add("display", "grid");
                        div_email_address5_wrapper.Style.Add("display", "grid");
                        div_new_email_button_wrapper.Style.Add("display", "none");
                        break;
                    default:
                        break;
                }
                jsError += "OpenEditItem('" + btn_Email_Edit.ClientID + "', '" + imgbtn_Email_Edit.ClientID + "', 'editEmail', 'editEmail_buttons');";
                string jsScript = "function f(){" + jsError + " Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "error", jsScript, true);
            }
            else
            {
                LoadUserData();
            }
        }

        /// <summary>
        /// The trash button reports the ID held in its "ImagebuttonAttribute" attribute; the
        /// removal changes only the page.
        /// </summary>
        protected void DeleteEmailClick(object sender, EventArgs e)
        {
            ImageButton btn = (ImageButton)sender;
            AddEmailToDelete(btn.Attributes["ImagebuttonAttribute"].ToString());
        }

        /// <summary>
        /// Rebuilds the five email slots without the entry whose ID matches, moving the rest up.
        /// Nothing is written to the database, so the removal takes effect only when
        /// btn_save_emails_Click deletes and reinserts; Cancel brings the address back.
        /// </summary>
        private void AddEmailToDelete(string EmailID)
        {
            // Takes the slots as they were posted, including addresses typed into slots that have
            // no ID yet.
            Email[] emailArray = new Email[5]
            {
                new Email { EmailID = txt_emailAddress1.ImagebuttonAttribute, EmailAddress = txt_emailAddress1.Text },
                new Email { EmailID = txt_emailAddress2.ImagebuttonAttribute, EmailAddress = txt_emailAddress2.Text },
                new Email { EmailID = txt_emailAddress3.ImagebuttonAttribute, EmailAddress = txt_emailAddress3.Text },
                new Email { EmailID = txt_emailAddress4.ImagebuttonAttribute, EmailAddress = txt_emailAddress4.Text },
                new Email { EmailID = txt_emailAddress5.ImagebuttonAttribute, EmailAddress = txt_emailAddress5.Text }
            };
            // Example: slots hold IDs 11, 12 and 13 with two empty slots; deleting 12 leaves [11,
            // 13, empty, empty], which fills slots 1 and 2. An unmatched ID keeps all five
            // entries.
            emailArray = RemoveEmailById(emailArray, EmailID);
            txt_emailAddress1.Text = txt_emailAddress2.Text = txt_emailAddress3.Text = txt_emailAddress4.Text = txt_emailAddress5.Text = "";
            txt_emailAddress1.ImagebuttonAttribute = txt_emailAddress2.ImagebuttonAttribute = txt_emailAddress3.ImagebuttonAttribute = txt_emailAddress4.ImagebuttonAttribute = txt_emailAddress5.ImagebuttonAttribute = "";
            txt_emailAddress1.ImageUrl = txt_emailAddress2.ImageUrl = txt_emailAddress3.ImageUrl = txt_emailAddress4.ImageUrl = txt_emailAddress5.ImageUrl = "";
            div_email_address2_wrapper.Style.Add("display", "none");
            div_email_address3_wrapper.Style.Add("display", "none");
            div_email_address4_wrapper.Style.Add("display", "none");
            div_email_address5_wrapper.Style.Add("display", "none");
            div_new_email_button_wrapper.Style.Add("display", "grid");
            // placeHolder picks the slot; count tallies the slots that receive an address and
            // becomes hdn_emails_count, which here can be 0.
            int placeHolder = 0;
            int count = 0;
            string trashCanPhoto = "../material_ui/delete_24px.svg";
            foreach (Email email in emailArray)
            {
                placeHolder++;
                switch (placeHolder)
                {
                    case 1:
                        txt_emailAddress1.Text = email.EmailAddress;
                        if (string.IsNullOrEmpty(email.EmailAddress) == false)
                        {
                            div_email_address1_wrapper.Style.Add("display", "grid");
                            count++;
                        }
                        // The ID and trash icon return only for entries with both an address and
                        // an ID, so addresses typed but not yet saved get no delete button.
                        if ((string.IsNullOrEmpty(email.EmailAddress) == false) && (string.IsNullOrEmpty(email.EmailID) == false))
                        {
                            txt_emailAddress1.ImagebuttonAttribute = email.EmailID;
                            txt_emailAddress1.ImageUrl = trashCanPhoto;
                        }
                        break;
                    case 2:
                        txt_emailAddress2.Text = email.EmailAddress;
                        if (string.IsNullOrEmpty(email.EmailAddress) == false)
                        {
                            div_email_address2_wrapper.Style.Add("display", "grid");
                            count++;
                        }
                        if ((string.IsNullOrEmpty(email.EmailAddress) == false) && (string.IsNullOrEmpty(email.EmailID) == false))
                        {
                            txt_emailAddress2.ImagebuttonAttribute = email.EmailID;
                            txt_emailAddress2.ImageUrl = trashCanPhoto;
                        }
                        break;
                    case 3:
                        txt_emailAddress3.Text = email.EmailAddress;
                        if (string.IsNullOrEmpty(email.EmailAddress) == false)
                        {
                            div_email_address3_wrapper.Style.Add("display", "grid");
                            count++;
                        }
                        if ((string.IsNullOrEmpty(email.EmailAddress) == false) && (string.IsNullOrEmpty(email.EmailID) == false))
                        {
                            txt_emailAddress3.ImagebuttonAttribute = email.EmailID;
                            txt_emailAddress3.ImageUrl = trashCanPhoto;
                        }
                        break;
                    case 4:
                        txt_emailAddress4.Text = email.EmailAddress;
                        if (string.IsNullOrEmpty(email.EmailAddress) == false)
                        {
                            div_email_address4_wrapper.Style.Add("display", "grid");
                            count++;
                        }
                        if ((string.IsNullOrEmpty(email.EmailAddress) == false) && (string.IsNullOrEmpty(email.EmailID) == false))
                        {
                            txt_emailAddress4.ImagebuttonAttribute = email.EmailID;
                            txt_emailAddress4.ImageUrl = trashCanPhoto;
                        }
                        break;
                    case 5:
                        txt_emailAddress5.Text = email.EmailAddress;
                        if (string.IsNullOrEmpty(email.EmailAddress) == false)
                        {
                            // The add button is hidden only when slot 5 ends up holding an
                            // address.
                            div_new_email_button_wrapper.Style.Add("display", "none");
                            div_email_address5_wrapper.Style.Add("display", "grid");
                            count++;
                        }
                        if ((string.IsNullOrEmpty(email.EmailAddress) == false) && (string.IsNullOrEmpty(email.EmailID) == false))
                        {
                            txt_emailAddress5.ImagebuttonAttribute = email.EmailID;
                            txt_emailAddress5.ImageUrl = trashCanPhoto;
                        }
                        break;
                    default:
                        break;
                }
            }
            hdn_emails_count.Value = count.ToString();
            // Reopens the email edit section after the partial postback, using the same one-shot
            // load wrapper as the save handlers.
            string jsScript = "OpenEditItem('" + btn_Email_Edit.ClientID + "', '" + imgbtn_Email_Edit.ClientID + "', 'editEmail', 'editEmail_buttons');";
            string jsOnLoad = "function f(){" + jsScript + " Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "error", jsOnLoad, true);
        }

        /// <summary>
        /// Returns a copy without the first entry whose EmailID equals emailID, or the same array
        /// when none matches; an empty emailID matches the first slot that has no ID.
        /// </summary>
        public Email[] RemoveEmailById(Email[] emailArray, string emailID)
        {
            int index = Array.FindIndex(emailArray, e => e.EmailID == emailID);
            if (index == -1)
            {
                return emailArray;
            }
            // Example: five entries and index 1: entry 0 is copied, then the three entries from
            // index 2 move into positions 1 to 3 of a four-entry array.
            Email[] newArray = new Email[emailArray.Length - 1];
            Array.Copy(emailArray, 0, newArray, 0, index);
            Array.Copy(emailArray, index + 1, newArray, index, emailArray.Length - index - 1);
            return newArray;
        }

        /// <summary>
        /// The trash button reports the phone row ID held in its "ImagebuttonAttribute" attribute.
        /// </summary>
        protected void DeletePhoneClick(object sender, EventArgs e)
        {
            ImageButton btn = (ImageButton)sender;
            AddPhoneToDelete(btn.Attributes["ImagebuttonAttribute"].ToString());
        }

        /// <summary>
        /// Packs the phone slots the same way AddEmailToDelete packs emails, and carries each
        /// slot's SMS checkbox along with its number. The numbers keep their displayed formatting,
        /// which the save handler later strips back to digits.
        /// </summary>
        private void AddPhoneToDelete(string phoneID)
        {
            Phone[] PhoneArray = new Phone[5]
            {
            new Phone { PhoneID = txt_number1.ImagebuttonAttribute, PhoneNumber = txt_number1.Text, IsSMSVerified = cb_SMS1.Checked },
            new Phone { PhoneID = txt_number2.ImagebuttonAttribute, PhoneNumber = txt_number2.Text, IsSMSVerified = cb_SMS2.Checked },
            new Phone { PhoneID = txt_number3.ImagebuttonAttribute, PhoneNumber = txt_number3.Text, IsSMSVerified = cb_SMS3.Checked },
            new Phone { PhoneID = txt_number4.ImagebuttonAttribute, PhoneNumber = txt_number4.Text, IsSMSVerified = cb_SMS4.Checked },
            new Phone { PhoneID = txt_number5.ImagebuttonAttribute, PhoneNumber = txt_number5.Text, IsSMSVerified = cb_SMS5.Checked }
            };
            PhoneArray = RemovePhoneById(PhoneArray, phoneID);
            txt_number1.Text = txt_number2.Text = txt_number3.Text = txt_number4.Text = txt_number5.Text = "";
            txt_number1.ImagebuttonAttribute = txt_number2.ImagebuttonAttribute = txt_number3.ImagebuttonAttribute = txt_number4.ImagebuttonAttribute = txt_number5.ImagebuttonAttribute = "";
            txt_number1.ImageUrl = txt_number2.ImageUrl = txt_number3.ImageUrl = txt_number4.ImageUrl = txt_number5.ImageUrl = "";
            // Every checkbox is cleared before refilling; after a removal only four entries
            // remain, so slot 5 keeps this cleared state.
            cb_SMS1.Checked = cb_SMS2.Checked = cb_SMS3.Checked = cb_SMS4.Checked = cb_SMS5.Checked = false;
            div_phone2_wrapper.Style.Add("display", "none");
            div_phone3_wrapper.Style.Add("display", "none");
            div_phone4_wrapper.Style.Add("display", "none");
            div_phone5_wrapper.Style.Add("display", "none");
            div_new_phone_button_wrapper.Style.Add("display", "grid");
            int placeHolder = 0;
            int count = 0;
            string trashCanPhoto = "../material_ui/delete_24px.svg";
            foreach (Phone ph in PhoneArray)
            {
                placeHolder++;
                switch (placeHolder)
                {
                    case 1:
                        txt_number1.Text = ph.PhoneNumber;
                        if (string.IsNullOrEmpty(ph.PhoneNumber) == false)
                        {
                            div_phone1_wrapper.Style.Add("display", "grid");
                            count++;
                        }
                        if ((string.IsNullOrEmpty(ph.PhoneNumber) == false) && (string.IsNullOrEmpty(ph.PhoneID) == false))
                        {
                            txt_number1.ImagebuttonAttribute = ph.PhoneID;
                            txt_number1.ImageUrl = trashCanPhoto;
                        }
                        // Each slot takes the checkbox state of the entry moved into it, so an SMS
                        // choice follows its number up the list.
                        cb_SMS1.Checked = ph.IsSMSVerified;
                        break;
                    case 2:
                        txt_number2.Text = ph.PhoneNumber;
                        if (string.IsNullOrEmpty(ph.PhoneNumber) == false)
                        {
                            div_phone2_wrapper.Style.Add("display", "grid");
                            count++;
                        }
                        if ((string.IsNullOrEmpty(ph.PhoneNumber) == false) && (string.IsNullOrEmpty(ph.PhoneID) == false))
                        {
                            txt_number2.ImagebuttonAttribute = ph.PhoneID;
                            txt_number2.ImageUrl = trashCanPhoto;
                        }
                        cb_SMS2.Checked = ph.IsSMSVerified;
                        break;
                    case 3:
                        txt_number3.Text = ph.PhoneNumber;
                        if (string.IsNullOrEmpty(ph.PhoneNumber) == false)
                        {
                            div_phone3_wrapper.Style.Add("display", "grid");
                            count++;
                        }
                        if ((string.IsNullOrEmpty(ph.PhoneNumber) == false) && (string.IsNullOrEmpty(ph.PhoneID) == false))
                        {
                            txt_number3.ImagebuttonAttribute = ph.PhoneID;
                            txt_number3.ImageUrl = trashCanPhoto;
                        }
                        cb_SMS3.Checked = ph.IsSMSVerified;
                        break;
                    case 4:
                        txt_number4.Text = ph.PhoneNumber;
                        if (string.IsNullOrEmpty(ph.PhoneNumber) == false)
                        {
                            div_phone4_wrapper.Style.Add("display", "grid");
                            count++;
                        }
                        if ((string.IsNullOrEmpty(ph.PhoneNumber) == false) && (string.IsNullOrEmpty(ph.PhoneID) == false))
                        {
                            txt_number4.ImagebuttonAttribute = ph.PhoneID;
                            txt_number4.ImageUrl = trashCanPhoto;
                        }
                        cb_SMS4.Checked = ph.IsSMSVerified;
                        break;
                    case 5:
                        txt_number5.Text = ph.PhoneNumber;
                        if (string.IsNullOrEmpty(ph.PhoneNumber) == false)
                        {
                            div_phone5_wrapper.Style.Add("display", "grid");
                            count++;
                        }
                        if ((string.IsNullOrEmpty(ph.PhoneNumber) == false) && (string.IsNullOrEmpty(ph.PhoneID) == false))
                        {
                            // Here the add button is hidden only when slot 5 holds both a number
                            // and an ID, so a fifth number that has not been saved leaves the
                            // button visible.
                            div_new_phone_button_wrapper.Style.Add("display", "none");
                            txt_number5.ImagebuttonAttribute = ph.PhoneID;
                            txt_number5.ImageUrl = trashCanPhoto;
                        }
                        cb_SMS5.Checked = ph.IsSMSVerified;
                        break;
                    default:
                        break;
                }
            }
            // count tallies the slots that receive a number and can be 0; the failed-save path in
            // btn_save_phones_Click reads it back.
            hdn_phones_count.Value = count.ToString();
            string jsScript = "OpenEditItem('" + btn_Phone_Edit.ClientID + "', '" + imgbtn_Phone_Edit.ClientID + "', 'editPhone', 'editPhone_buttons');";
            string jsOnLoad = "function f(){" + jsScript + " Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "error", jsOnLoad, true);
        }

        /// <summary>
        /// Returns a copy without the first entry whose PhoneID equals phoneID, or the same array
        /// when none matches.
        /// </summary>
        public Phone[] RemovePhoneById(Phone[] phoneArray, string phoneID)
        {
            int index = Array.FindIndex(phoneArray, e => e.PhoneID == phoneID);
            if (index == -1)
            {
                return phoneArray;
            }
            // Example: five entries and index 4: the first four entries are copied and the second
            // copy moves nothing.
            Phone[] newArray = new Phone[phoneArray.Length - 1];
            Array.Copy(phoneArray, 0, newArray, 0, index);
            Array.Copy(phoneArray, index + 1, newArray, index, phoneArray.Length - index - 1);
            return newArray;
        }
    }
}
