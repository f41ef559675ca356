/*
 * Code-behind for a store account page where a logged-in family contact views and edits their
 * name, username and password, up to eight email addresses and eight phone numbers, and linked
 * single sign-on accounts, and can delete the account. The contact key comes from the session
 * through logged_in_UserID, and most handlers call IsLoggedIn first, which redirects visitors who
 * have no key. On first load, Page_Load applies the password rules and section visibility, then
 * LoadUserData reads the Contacts row and its phones in one query and fills the form through
 * LoadUserEmails, LoadUserPhones and BindSignOnMethods. Save handlers write to MySQL and then call
 * LoadUserData again, so the form is rebuilt and compacted from stored data. DeleteEmailClick and
 * DeletePhoneClick only re-lay out the text boxes in memory and reopen the edit panel by client
 * script. The delete section stays visible only when OkayToDeleteContactRecords finds no balance,
 * transfer or student link in any school year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Win32;

namespace General_Store
{
    public partial class Personal_Information : System.Web.UI.Page
    {
        /// <summary>
        /// Session-backed key of the current contact, used as FamRefNum in every query on this
        /// page; an empty string means nobody is logged in.
        /// </summary>
        public string logged_in_UserID
        {
            get
            {
                // The `as` cast gives null both when the entry is missing and when it holds a
                // non-string value, and both cases become String.Empty.
                string rv = Session["GeneralStoreUserID"] as String;
                if (rv != null)
                    return rv;
                return String.Empty;
            }
            // Writing an empty string here, as account deletion does, makes IsLoggedIn fail on
            // every later request.
            set { Session["GeneralStoreUserID"] = value; }
        }

        /// <summary>
        /// Fields are filled only on the first GET; on postbacks the controls keep their posted
        /// values and each handler reloads what it changes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Skipping this on postback keeps LoadUserData from overwriting edits the user is
            // about to submit.
            if (!Page.IsPostBack)
            {
                if (IsLoggedIn())
                {
                    // Set security settings.
                    LoadAppSecuritySettings();

                    // Check to see if this is a family account.
                    MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                    // Family accounts get the name and contact-detail sections hidden through CSS,
                    // so the controls are still rendered but not shown.
                    if (IxlaRex.GeneralStore.Detail.IsFamilyAccount(logged_in_UserID, conn))
                    {
                        // Hide stuff here
                        div_name.Style.Add("display", "none");
                        div_contact_details.Style.Add("display", "none");
                    }

                    // Check to see if we dont have contact records, to show the delete div
                    string message;
                    // Called with giveErrorIfFail false, so the returned message is ignored here
                    // and only the true/false result decides whether the delete section is hidden.
                    if (!OkayToDeleteContactRecords(false, out message))
                    {
                        div_delete.Style.Add("display", "none");
                    }

                    // Runs after the visibility steps above, so it only fills controls and does
                    // not undo the hiding done there.
                    LoadUserData();

                    string storeName = "General Store";
                    // Falls back to "General Store" when the session has no store name or holds an
                    // empty one; the chosen name appears in both delete warnings.
                    if (Session["StoreName"] != null && Session["StoreName"].ToString() != "")
                        storeName = Session["StoreName"].ToString();

                    lbl_delete.Text = "Deleting your " + storeName + " account cannot be undone. You will no longer be able to make online purchases from your school’s store.";
                    lbl_Dialog_account_Message.Text = "Deleting your " + storeName + " account cannot be undone.";
                }
            }

            //Reset the page number session variables
            Session.Remove("ProductsPagePageNumber");
            // These two removals run on every request, including postbacks, so paging on the
            // products and order-history pages starts over after a visit here.
            Session.Remove("OrderHistoryPagePageNumber");
        }

        /// <summary>
        /// Returns true when a contact key is in the session; otherwise it stores the current path
        /// for return after login and redirects.
        /// </summary>
        protected bool IsLoggedIn()
        {
            bool rv = false;

            // An empty key and a missing session entry look the same here, because the property
            // maps both to String.Empty.
            if (!string.IsNullOrEmpty(logged_in_UserID))
                rv= true;
            else
            {
                // PathAndQuery keeps the query string, so the visitor returns to this exact URL
                // after logging in.
                Session["LoginRedirect"] = Request.Url.PathAndQuery;
                // With endResponse true, the request ends here, so code after a false result from
                // this method normally does not run.
                Response.Redirect("~/Not_Authenticated.aspx", true);
            }

            return rv;
        }

        /// <summary>
        /// Copies the password rules into hidden fields and labels, and hides each rule's row when
        /// its minimum is zero.
        /// </summary>
        protected void LoadAppSecuritySettings()
        {
            // Get security settings for the General Store
            LoginSecurity.AppSecuritySettings appSecuritySettings = LoginSecurity.Security.LoadAppSecuritySettings(3);

            // The hidden fields carry the raw numbers to the page markup, and the labels below
            // reuse these same strings.
            hdn_MinPasswordLength.Value = appSecuritySettings.MinPasswordLength.ToString();
            hdn_MinSymbolCharacters.Value = appSecuritySettings.MinSymbolCharacters.ToString();
            hdn_MinimumNumericCharacters.Value = appSecuritySettings.MinNumericCharacters.ToString();
            hdn_MinimumLowerCaseCharacters.Value = appSecuritySettings.MinLowerCaseCharacters.ToString();
            hdn_MinimumUpperCaseCharacters.Value = appSecuritySettings.MinUpperCaseCharacters.ToString();

            // The length rule is always shown; the other four rules are shown only when their
            // minimum is greater than zero.
            lbl_set_MinPasswordLength.Text = hdn_MinPasswordLength.Value + " characters";

            //Show or hide divs for the password rules
            if (appSecuritySettings.MinUpperCaseCharacters > 0)
                lbl_set_MinimumUpperCaseCharacters.Text = hdn_MinimumUpperCaseCharacters.Value + " uppercase";
            else
                div_set_MinimumUpperCaseCharacters.Visible = false;

            // Uppercase and lowercase labels do not change with the count, for example "2
            // lowercase", while numbers and symbols below use singular and plural forms.
            if (appSecuritySettings.MinLowerCaseCharacters > 0)
                lbl_set_MinimumLowerCaseCharacters.Text = hdn_MinimumLowerCaseCharacters.Value + " lowercase";
            else
                div_set_MinimumLowerCaseCharacters.Visible = false;

            if (appSecuritySettings.MinNumericCharacters > 0)
            {
                // For example, a minimum of 1 gives "1 number" and a minimum of 3 gives "3
                // numbers".
                string character = appSecuritySettings.MinNumericCharacters == 1 ? " number" : " numbers";
                lbl_set_MinNumericCharacters.Text = hdn_MinimumNumericCharacters.Value + character;
            }
            else
                div_set_MinNumericCharacters.Visible = false;

            if (appSecuritySettings.MinSymbolCharacters > 0)
            {
                string character = appSecuritySettings.MinSymbolCharacters == 1 ? " special character" : " special characters";
                lbl_set_MinSymbolCharacters.Text = hdn_MinSymbolCharacters.Value + character;
            }
            else
                div_set_MinSymbolCharacters.Visible = false;
        }

        /// <summary>
        /// Loads the contact row and its phones, fills the name, username, email and phone
        /// controls, rebinds sign-on methods and refreshes the update panel.
        /// </summary>
        protected void LoadUserData()
        {
            string contactsTable = "Contacts";
            string contactsPhonesTable = "ContactsPhones";

            if (IsLoggedIn())
            {
                // Each LEFT JOIN picks the ContactsPhones row with one ID from 1 to 8 and turns it
                // into a column Phone_Number_1 to Phone_Number_8, so one result row holds every
                // phone. A missing phone gives DBNull, which ToString turns into an empty string.
                DataTable dtr = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , c.FirstName , c.LastName , c.Email , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , c.Username , c.ParentPassword , cp1.Number AS Phone_Number_1 , cp2.Number AS Phone_Number_2 , cp3.Number AS Phone_Number_3 , cp4.Number AS Phone_Number_4 , cp5.Number AS Phone_Number_5 , cp6.Number AS Phone_Number_6 , cp7.Number AS Phone_Number_7 , cp8.Number AS Phone_Number_8 FROM " + contactsTable + " c LEFT JOIN " + contactsPhonesTable + 
                    " cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.ID = 1 LEFT JOIN " + contactsPhonesTable + 
                    " cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.ID = 2 LEFT JOIN " + contactsPhonesTable + 
                    " cp3 ON c.FamRefNum = cp3.FamRefNum AND cp3.ID = 3 LEFT JOIN " + contactsPhonesTable + 
                    " cp4 ON c.FamRefNum = cp4.FamRefNum AND cp4.ID = 4 LEFT JOIN " + contactsPhonesTable + 
                    " cp5 ON c.FamRefNum = cp5.FamRefNum AND cp5.ID = 5 LEFT JOIN " + contactsPhonesTable + 
                    " cp6 ON c.FamRefNum = cp6.FamRefNum AND cp6.ID = 6 LEFT JOIN " + contactsPhonesTable + 
                    " cp7 ON c.FamRefNum = cp7.FamRefNum AND cp7.ID = 7 LEFT JOIN " + contactsPhonesTable + 
                    " cp8 ON c.FamRefNum = cp8.FamRefNum AND cp8.ID = 8 WHERE c.FamRefNum = " + logged_in_UserID + ";"
                   );

                // The fields are filled only when exactly one contact row matches; with zero or
                // several rows the controls keep their current values, but sign-on methods are
                // still rebound.
                if (dtr.Rows.Count == 1)
                {
                    lbl_Name_data.Text = dtr.Rows[0]["FirstName"].ToString() + " " + dtr.Rows[0]["LastName"].ToString();
                    txt_FirstName.Text = dtr.Rows[0]["FirstName"].ToString();
                    txt_LastName.Text = dtr.Rows[0]["LastName"].ToString();

                    lbl_username_data.Text = dtr.Rows[0]["Username"].ToString();
                    txt_username.Text = dtr.Rows[0]["Username"].ToString();

                    string encrypted_password = dtr.Rows[0]["ParentPassword"].ToString();
                    // An empty stored password skips decryption, and the same AES application ID
                    // is used for decryption here as for encryption in btn_update_password_Click.
                    if (encrypted_password != "")
                    {
                        string password_de = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.StoreManagement));
                        dtr.Rows[0]["ParentPassword"] = password_de;
                    }

                    // Both loaders read Rows[0], so they may only be called after the single-row
                    // check above.
                    LoadUserEmails(dtr);

                    LoadUserPhones(dtr);
                }
                // Called for every logged-in load, even when the contact row was not found.
                BindSignOnMethods();
            }

            // Forces the update panel to re-render, so fields changed during a partial postback
            // show their reloaded values.
            update_User.Update();
        }

        /// <summary>
        /// Lists the non-empty phone numbers in order, places them in the first slots, and shows
        /// only those slots plus the first slot.
        /// </summary>
        protected void LoadUserPhones(DataTable dt_contact)
        {
            // Every slot and the summary label are cleared first, so numbers removed since the
            // last load do not stay in the controls.
            lbl_phone_data.Text = txt_phone.Text = txt_phone2.Text = txt_phone3.Text = txt_phone4.Text = txt_phone5.Text = txt_phone6.Text = txt_phone7.Text = txt_phone8.Text = "";
            // Slot 1 is always shown so an empty account still has one input, and it matches the
            // minimum of 1 written to hdn_phone_count below.
            div_phone1_wrapper.Style.Add("display", "block");
            div_phone2_wrapper.Style.Add("display", "none");
            div_phone3_wrapper.Style.Add("display", "none");
            div_phone4_wrapper.Style.Add("display", "none");
            div_phone5_wrapper.Style.Add("display", "none");
            div_phone6_wrapper.Style.Add("display", "none");
            div_phone7_wrapper.Style.Add("display", "none");
            div_phone8_wrapper.Style.Add("display", "none");

            List<string> lstPhoneNumbers = new List<string>();

            // Trimmed empty values are skipped, which shifts later numbers up. For example, if
            // only columns 2 and 5 hold numbers, they end up in txt_phone and txt_phone2.
            if (dt_contact.Rows[0]["Phone_Number_1"].ToString().Trim().Length > 0)
                lstPhoneNumbers.Add(dt_contact.Rows[0]["Phone_Number_1"].ToString().Trim());

            if (dt_contact.Rows[0]["Phone_Number_2"].ToString().Trim().Length > 0)
                lstPhoneNumbers.Add(dt_contact.Rows[0]["Phone_Number_2"].ToString().Trim());

            if (dt_contact.Rows[0]["Phone_Number_3"].ToString().Trim().Length > 0)
                lstPhoneNumbers.Add(dt_contact.Rows[0]["Phone_Number_3"].ToString().Trim());

            if (dt_contact.Rows[0]["Phone_Number_4"].ToString().Trim().Length > 0)
                lstPhoneNumbers.Add(dt_contact.Rows[0]["Phone_Number_4"].ToString().Trim());

            if (dt_contact.Rows[0]["Phone_Number_5"].ToString().Trim().Length > 0)
                lstPhoneNumbers.Add(dt_contact.Rows[0]["Phone_Number_5"].ToString().Trim());

            if (dt_contact.Rows[0]["Phone_Number_6"].ToString().Trim().Length > 0)
                lstPhoneNumbers.Add(dt_contact.Rows[0]["Phone_Number_6"].ToString().Trim());

            if (dt_contact.Rows[0]["Phone_Number_7"].ToString().Trim().Length > 0)
                lstPhoneNumbers.Add(dt_contact.Rows[0]["Phone_Number_7"].ToString().Trim());

            if (dt_contact.Rows[0]["Phone_Number_8"].ToString().Trim().Length > 0)
                lstPhoneNumbers.Add(dt_contact.Rows[0]["Phone_Number_8"].ToString().Trim());

            // Each number also goes into the read-only label, with a <br /> after each one.
            for (int i = 0; i < lstPhoneNumbers.Count; i++)
            {
                lbl_phone_data.Text += lstPhoneNumbers[i].ToString() + "<br />";

                // The list index selects the text box. ImagebuttonAttribute gets the slot position
                // "1" to "8", not the database row ID, and the delete handlers later read it back.
                switch (i)
                {
                    case 0:
                        // Only the first slot goes through FormatPhoneNumber here; slots 2 to 8
                        // show the trimmed stored text as it is.
                        txt_phone.Text = EvroVex.Material_UI_Helpers.FormatPhoneNumber(lstPhoneNumbers[0]);
                        txt_phone.ImagebuttonAttribute = "1";
                        div_phone1_wrapper.Style.Add("display", "grid");
                        break;
                    case 1:
                        txt_phone2.Text = lstPhoneNumbers[1];
                        txt_phone2.ImagebuttonAttribute = "2";
                        div_phone2_wrapper.Style.Add("display", "grid");
                        break;
                    case 2:
                        txt_phone3.Text = lstPhoneNumbers[2];
                        txt_phone3.ImagebuttonAttribute = "3";
                        div_phone3_wrapper.Style.Add("display", "grid");
                        break;
                    case 3:
                        txt_phone4.Text = lstPhoneNumbers[3];
                        txt_phone4.ImagebuttonAttribute = "4";
                        div_phone4_wrapper.Style.Add("display", "grid");
                        break;
                    case 4:
                        txt_phone5.Text = lstPhoneNumbers[4];
                        txt_phone5.ImagebuttonAttribute = "5";
                        div_phone5_wrapper.Style.Add("display", "grid");
                        break;
                    case 5:
                        txt_phone6.Text = lstPhoneNumbers[5];
                        txt_phone6.ImagebuttonAttribute = "6";
                        div_phone6_wrapper.Style.Add("display", "grid");
                        break;
                    case 6:
                        txt_phone7.Text = lstPhoneNumbers[6];
                        txt_phone7.ImagebuttonAttribute = "7";
                        div_phone7_wrapper.Style.Add("display", "grid");
                        break;
                    case 7:
                        txt_phone8.Text = lstPhoneNumbers[7];
                        txt_phone8.ImagebuttonAttribute = "8";
                        div_phone8_wrapper.Style.Add("display", "grid");

                        // With all eight slots filled, the add-phone button is hidden because
                        // there is no free slot.
                        div_new_phone_button_wrapper.Style.Add("display", "none");
                        break;
                }
            }

            // For example, two numbers give an 8px top margin on the label, while zero or one
            // number gives 0px.
            if (lstPhoneNumbers.Count > 1)
                lbl_phone_data.Style.Add("margin-top", "8px");
            else
                lbl_phone_data.Style.Add("margin-top", "0px");

            // For example, 0 numbers gives "1" because one empty slot is still shown, and 3
            // numbers gives "3".
            hdn_phone_count.Value = Convert.ToString(lstPhoneNumbers.Count == 0 ? 1 : lstPhoneNumbers.Count);
        }

        /// <summary>
        /// Lists the non-empty addresses from Email to Email8 in order, places them in the first
        /// slots, and shows only those slots plus the first slot.
        /// </summary>
        protected void LoadUserEmails(DataTable dt_contact)
        {
            // All slots and the label are reset first so a reload after a save shows only what is
            // stored.
            lbl_email_data.Text = txt_EmailAddress.Text = txt_EmailAddress2.Text = txt_EmailAddress3.Text = txt_EmailAddress4.Text = txt_EmailAddress5.Text = txt_EmailAddress6.Text = txt_EmailAddress7.Text = txt_EmailAddress8.Text = "";
            div_email_address1_wrapper.Style.Add("display", "block");
            div_email_address2_wrapper.Style.Add("display", "none");
            div_email_address3_wrapper.Style.Add("display", "none");
            div_email_address4_wrapper.Style.Add("display", "none");
            div_email_address5_wrapper.Style.Add("display", "none");
            div_email_address6_wrapper.Style.Add("display", "none");
            div_email_address7_wrapper.Style.Add("display", "none");
            div_email_address8_wrapper.Style.Add("display", "none");

            List<string> lstEmails = new List<string>();

            // Blank columns are skipped, so the stored gaps disappear. For example, values only in
            // Email and Email3 fill slots 1 and 2.
            if (dt_contact.Rows[0]["Email"].ToString().Trim().Length > 0)
                lstEmails.Add(dt_contact.Rows[0]["Email"].ToString().Trim());

            if (dt_contact.Rows[0]["Email2"].ToString().Trim().Length > 0)
                lstEmails.Add(dt_contact.Rows[0]["Email2"].ToString().Trim());

            if (dt_contact.Rows[0]["Email3"].ToString().Trim().Length > 0)
                lstEmails.Add(dt_contact.Rows[0]["Email3"].ToString().Trim());

            if (dt_contact.Rows[0]["Email4"].ToString().Trim().Length > 0)
                lstEmails.Add(dt_contact.Rows[0]["Email4"].ToString().Trim());

            if (dt_contact.Rows[0]["Email5"].ToString().Trim().Length > 0)
                lstEmails.Add(dt_contact.Rows[0]["Email5"].ToString().Trim());

            if (dt_contact.Rows[0]["Email6"].ToString().Trim().Length > 0)
                lstEmails.Add(dt_contact.Rows[0]["Email6"].ToString().Trim());

            if (dt_contact.Rows[0]["Email7"].ToString().Trim().Length > 0)
                lstEmails.Add(dt_contact.Rows[0]["Email7"].ToString().Trim());

            if (dt_contact.Rows[0]["Email8"].ToString().Trim().Length > 0)
                lstEmails.Add(dt_contact.Rows[0]["Email8"].ToString().Trim());

            // Same layout rule as the phones: the list index picks the slot, ImagebuttonAttribute
            // holds the position "1" to "8", and the slot is shown as a grid.
            for (int i = 0; i < lstEmails.Count; i++)
            {
                lbl_email_data.Text += lstEmails[i].ToString() + "<br />";

                switch (i)
                {
                    case 0:
                        txt_EmailAddress.Text = lstEmails[0];
                        txt_EmailAddress.ImagebuttonAttribute = "1";
                        div_email_address1_wrapper.Style.Add("display", "grid");
                        break;
                    case 1:
                        txt_EmailAddress2.Text = lstEmails[1];
                        txt_EmailAddress2.ImagebuttonAttribute = "2";
                        div_email_address2_wrapper.Style.Add("display", "grid");
                        break;
                    case 2:
                        txt_EmailAddress3.Text = lstEmails[2];
                        txt_EmailAddress3.ImagebuttonAttribute = "3";
                        div_email_address3_wrapper.Style.Add("display", "grid");
                        break;
                    case 3:
                        txt_EmailAddress4.Text = lstEmails[3];
                        txt_EmailAddress4.ImagebuttonAttribute = "4";
                        div_email_address4_wrapper.Style.Add("display", "grid");
                        break;
                    case 4:
                        txt_EmailAddress5.Text = lstEmails[4];
                        txt_EmailAddress5.ImagebuttonAttribute = "5";
                        div_email_address5_wrapper.Style.Add("display", "grid");
                        break;
                    case 5:
                        txt_EmailAddress6.Text = lstEmails[5];
                        txt_EmailAddress6.ImagebuttonAttribute = "6";
                        div_email_address6_wrapper.Style.Add("display", "grid");
                        break;
                    case 6:
                        txt_EmailAddress7.Text = lstEmails[6];
                        txt_EmailAddress7.ImagebuttonAttribute = "7";
                        div_email_address7_wrapper.Style.Add("display", "grid");
                        break;
                    case 7:
                        txt_EmailAddress8.Text = lstEmails[7];
                        txt_EmailAddress8.ImagebuttonAttribute = "8";
                        div_email_address8_wrapper.Style.Add("display", "grid");

                        // The add-email button is hidden only when the eighth slot is filled.
                        div_new_email_button_wrapper.Style.Add("display", "none");
                        break;
                }
            }

            if (lstEmails.Count > 1)
                lbl_email_data.Style.Add("margin-top", "8px");
            else
                lbl_email_data.Style.Add("margin-top", "0px");

            // The count is never below 1, matching the first wrapper that is always shown.
            hdn_emails_count.Value = Convert.ToString(lstEmails.Count == 0 ? 1 : lstEmails.Count); 
        }

        /// <summary>
        /// Saves the name only when both trimmed parts are non-empty, then reloads the form from
        /// the database.
        /// </summary>
        protected void btn_update_name_Click(object sender, EventArgs e)
        {
            string contactsTable = "Contacts";
            string firstName = txt_FirstName.Text.Trim();
            string lastName = txt_LastName.Text.Trim();

            if(IsLoggedIn())
            {
                // Both names are required; the else branch puts an error on both fields, even when
                // only one of them is empty.
                if (firstName.Length > 0 && lastName.Length > 0)
                {
                    RunParameterizedNonQuery("UPDATE " + contactsTable + " SET FirstName=@FirstName, LastName=@LastName  WHERE FamRefNum=@FamRefNum;",
                        new MySql.Data.MySqlClient.MySqlParameter("@FirstName", firstName),
                        new MySql.Data.MySqlClient.MySqlParameter("@LastName", lastName),
                        new MySql.Data.MySqlClient.MySqlParameter("@FamRefNum", logged_in_UserID));
                    LoadUserData();
                }
                else
                {
                    string script = "TextFieldErrorMessage('" + txt_FirstName.ClientID + "', 'First Name is required'); ";
                    script += "TextFieldErrorMessage('" + txt_LastName.ClientID + "', 'Last Name is required');";

                    // The script key "Username error" is also used by the username handler, and
                    // ScriptManager registers only one script per type and key in a response.
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Username error", script, true);
                }
            }
        }

        /// <summary>
        /// Saves a new username when it is non-empty and not held by another contact; otherwise
        /// shows an error and reopens the username editor.
        /// </summary>
        protected void btn_update_username_Click(object sender, EventArgs e)
        {
            string contactsTable = "Contacts";
            string username = txt_username.Text.Trim();

            if(IsLoggedIn())
            {
                if (username.Length > 0)
                {
                    // The check reads txt_username again on its own, so it sees the same text as
                    // the username trimmed above.
                    if (IsUsernameUsed() == false)
                    {
                        RunParameterizedNonQuery("UPDATE " + contactsTable + " SET Username=@Username  WHERE FamRefNum=@FamRefNum;",
                            new MySql.Data.MySqlClient.MySqlParameter("@Username", username),
                            new MySql.Data.MySqlClient.MySqlParameter("@FamRefNum", logged_in_UserID));
                        LoadUserData();
                    }
                    else
                    {
                        string script = "TextFieldErrorMessage('" + txt_username.ClientID + "', 'This username is already in use.');";
                        // The function registers itself on the ASP.NET AJAX load event and removes
                        // itself the first time it runs, so the editor opens once after this
                        // partial postback.
                        script += "function f(){OpenEditItem('btn_usernmae_Edit', 'imgbtn_usernmae_Edit', 'editUsername', ''); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Username error", script, true);
                    }
                }
                else
                {
                    string script = "TextFieldErrorMessage('" + txt_username.ClientID + "', 'Username is required');";
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Username error", script, true);
                }
            }
        }

        /// <summary>
        /// Returns true when another contact already has the typed username; the current contact's
        /// own row and FamRefNum '0' are excluded.
        /// </summary>
        protected bool IsUsernameUsed()
        {
            bool rv = false;
            string contactsTable = "Contacts";

            if(IsLoggedIn())
            {
                DataTable user_info = new DataTable();
                // The LEFT JOIN to StuContactRef does not filter any rows, and DISTINCT reduces
                // the result to one row per matching FamRefNum.
                using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("SELECT DISTINCT c.FamRefNum FROM " + contactsTable + " c LEFT JOIN StuContactRef scr ON c.FamRefNum = scr.FamRefNum WHERE c.Username = @Username AND c.FamRefNum <> @FamRefNum AND c.FamRefNum <> '0';", conn))
                {
                    cmd.Parameters.AddWithValue("@Username", txt_username.Text.ToString().Trim());
                    cmd.Parameters.AddWithValue("@FamRefNum", logged_in_UserID);
                    using (MySql.Data.MySqlClient.MySqlDataAdapter adapter = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                        adapter.Fill(user_info);
                }

                // Any row means the username is taken.
                if (user_info.Rows.Count > 0)
                {
                    string rec_femrefnum = user_info.Rows[0]["FamRefNum"].ToString();
                    for (int i = 1; i < user_info.Rows.Count; i++)
                        rec_femrefnum += "|" + user_info.Rows[i]["FamRefNum"].ToString();

                    rv = true;
                }
                else
                {
                    rv = false;
                }
            }

            return rv;
        }

        /// <summary>
        /// Encrypts and saves a new parent password and clears any password reset token; an empty
        /// entry is ignored without a message.
        /// </summary>
        protected void btn_update_password_Click(object sender, EventArgs e)
        {
            // Only able change parent password
            string contactsTable = "Contacts";

            if (IsLoggedIn())
            {
                string password = txt_new_password.Text.Trim();

                if (password.Length > 0)
                {
                    // Uses the StoreManagement AES ID, the same one LoadUserData uses to decrypt,
                    // so both must change together.
                    string encrypted_password = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.StoreManagement));
                    // Setting PasswordResetToken to an empty string means a reset token issued
                    // earlier can no longer be used against the new password.
                    RunParameterizedNonQuery("UPDATE " + contactsTable + " SET ParentPassword=@ParentPassword, PasswordResetToken='' WHERE FamRefNum=@FamRefNum;",
                        new MySql.Data.MySqlClient.MySqlParameter("@ParentPassword", encrypted_password),
                        new MySql.Data.MySqlClient.MySqlParameter("@FamRefNum", logged_in_UserID));
                    LoadUserData();
                }
            }
        }


        //Cancel edit button
        protected void btn_cancel_Edit_Click(object sender, EventArgs e)
        {
            // Discards unsaved edits by reloading every field from the database.
            LoadUserData();
        }

        /// <summary>
        /// The clicked button carries the slot's ImagebuttonAttribute value, and that value picks
        /// the email entry to remove from the form without saving.
        /// </summary>
        protected void DeleteEmailClick(object sender, EventArgs e)
        {
            ImageButton btn = (ImageButton)sender;
            AddEmailToDelete(btn.Attributes["ImagebuttonAttribute"].ToString());
        }

        /// <summary>
        /// Takes a snapshot of the eight email boxes, removes the entry with the matching ID, and
        /// lays the remaining entries back into the boxes from the top. Nothing is written to the
        /// database; the change is stored only when the form is saved.
        /// </summary>
        private void AddEmailToDelete(string EmailID)
        {
            // Each entry pairs the box's current slot ID with its current text, so unsaved edits
            // in the other boxes survive the re-layout.
            Email[] emailArray = new Email[]
            {
                new Email{ EmailID = txt_EmailAddress.ImagebuttonAttribute, EmailAddress = txt_EmailAddress.Text },
                new Email{ EmailID = txt_EmailAddress2.ImagebuttonAttribute, EmailAddress = txt_EmailAddress2.Text },
                new Email{ EmailID = txt_EmailAddress3.ImagebuttonAttribute, EmailAddress = txt_EmailAddress3.Text },
                new Email{ EmailID = txt_EmailAddress4.ImagebuttonAttribute, EmailAddress = txt_EmailAddress4.Text },
                new Email{ EmailID = txt_EmailAddress5.ImagebuttonAttribute, EmailAddress = txt_EmailAddress5.Text },
                new Email{ EmailID = txt_EmailAddress6.ImagebuttonAttribute, EmailAddress = txt_EmailAddress6.Text },
                new Email{ EmailID = txt_EmailAddress7.ImagebuttonAttribute, EmailAddress = txt_EmailAddress7.Text },
                new Email{ EmailID = txt_EmailAddress8.ImagebuttonAttribute, EmailAddress = txt_EmailAddress8.Text }
            };

            // For example, removing "2" from entries with IDs "1", "2" and "3" leaves seven
            // entries, with ID "3" now in second place.
            emailArray = RemoveEmailById(emailArray, EmailID);

            int count = 0;
            int currentOpenDivs = 0;
            // IDs and texts are cleared before the re-layout, so a box that receives no entry ends
            // up empty.
            txt_EmailAddress.ImagebuttonAttribute = txt_EmailAddress2.ImagebuttonAttribute = txt_EmailAddress3.ImagebuttonAttribute = txt_EmailAddress4.ImagebuttonAttribute = txt_EmailAddress5.ImagebuttonAttribute = txt_EmailAddress6.ImagebuttonAttribute = txt_EmailAddress7.ImagebuttonAttribute = txt_EmailAddress8.ImagebuttonAttribute = "";

            txt_EmailAddress.Text = txt_EmailAddress2.Text = txt_EmailAddress3.Text = txt_EmailAddress4.Text = txt_EmailAddress5.Text = txt_EmailAddress6.Text = txt_EmailAddress7.Text = txt_EmailAddress8.Text = "";
            // Slot 1's wrapper is not changed here, so it keeps its earlier display state when the
            // first remaining entry is empty.
            div_email_address2_wrapper.Style.Add("display", "none");
            div_email_address3_wrapper.Style.Add("display", "none");
            div_email_address4_wrapper.Style.Add("display", "none");
            div_email_address5_wrapper.Style.Add("display", "none");
            div_email_address6_wrapper.Style.Add("display", "none");
            div_email_address7_wrapper.Style.Add("display", "none");
            div_email_address8_wrapper.Style.Add("display", "none");
            div_new_email_button_wrapper.Style.Add("display", "grid");

            // count runs from 1 up to the new array length, which is 7 when an entry was removed,
            // so the eighth box stays empty and hidden.
            foreach (Email em in emailArray)
            {
                count++;

                switch (count)
                {
                    // Each case fills one box in order. A box is shown only when its text is
                    // non-empty, and it keeps the entry's old ID rather than being renumbered.
                    case 1:
                        txt_EmailAddress.Text = em.EmailAddress;
                        if (!string.IsNullOrEmpty(em.EmailAddress))
                        {
                            div_email_address1_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }
                        // An entry with text but no ID leaves the box's ID empty, so the delete
                        // button of that box later carries an empty value.
                        if(!string.IsNullOrEmpty(em.EmailAddress) && !string.IsNullOrEmpty(em.EmailID))
                            txt_EmailAddress.ImagebuttonAttribute = em.EmailID;
                        break;
                    case 2:
                        txt_EmailAddress2.Text = em.EmailAddress;
                        if (!string.IsNullOrEmpty(em.EmailAddress))
                        {
                            div_email_address2_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }
                        if(!string.IsNullOrEmpty(em.EmailAddress) && !string.IsNullOrEmpty(em.EmailID))
                            txt_EmailAddress2.ImagebuttonAttribute = em.EmailID;
                        break;
                    case 3:
                        txt_EmailAddress3.Text = em.EmailAddress;
                        if (!string.IsNullOrEmpty(em.EmailAddress))
                        {
                            div_email_address3_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }
                        if(!string.IsNullOrEmpty(em.EmailAddress) && !string.IsNullOrEmpty(em.EmailID))
                            txt_EmailAddress3.ImagebuttonAttribute = em.EmailID;
                        break;
                    case 4:
                        txt_EmailAddress4.Text = em.EmailAddress;
                        if (!string.IsNullOrEmpty(em.EmailAddress))
                        {
                            div_email_address4_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }
                        if(!string.IsNullOrEmpty(em.EmailAddress) && !string.IsNullOrEmpty(em.EmailID))
                            txt_EmailAddress4.ImagebuttonAttribute = em.EmailID;
                        break;
                    case 5:
                        txt_EmailAddress5.Text = em.EmailAddress;
                        if (!string.IsNullOrEmpty(em.EmailAddress))
                        {
                            // From the fifth filled slot on, the add-email button is hidden again,
                            // after being turned back on above.
                            div_new_email_button_wrapper.Style.Add("display", "none");
                            div_email_address5_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }
                        if(!string.IsNullOrEmpty(em.EmailAddress) && !string.IsNullOrEmpty(em.EmailID))
                            txt_EmailAddress5.ImagebuttonAttribute = em.EmailID;
                        break;
                    case 6:
                        txt_EmailAddress6.Text = em.EmailAddress;
                        if (!string.IsNullOrEmpty(em.EmailAddress))
                        {
                            div_new_email_button_wrapper.Style.Add("display", "none");
                            div_email_address6_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }
                        if(!string.IsNullOrEmpty(em.EmailAddress) && !string.IsNullOrEmpty(em.EmailID))
                            txt_EmailAddress6.ImagebuttonAttribute = em.EmailID;
                        break;
                    case 7:
                        txt_EmailAddress7.Text = em.EmailAddress;
                        if (!string.IsNullOrEmpty(em.EmailAddress))
                        {
                            div_new_email_button_wrapper.Style.Add("display", "none");
                            div_email_address7_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }
                        if(!string.IsNullOrEmpty(em.EmailAddress) && !string.IsNullOrEmpty(em.EmailID))
                            txt_EmailAddress7.ImagebuttonAttribute = em.EmailID;
                        break;
                    case 8:
                        txt_EmailAddress8.Text = em.EmailAddress;
                        if (!string.IsNullOrEmpty(em.EmailAddress))
                        {
                            div_new_email_button_wrapper.Style.Add("display", "none");
                            div_email_address8_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }
                        if(!string.IsNullOrEmpty(em.EmailAddress) && !string.IsNullOrEmpty(em.EmailID))
                            txt_EmailAddress8.ImagebuttonAttribute = em.EmailID;
                        break;
                }
            }

            // Unlike LoadUserEmails, this count can be 0 when every remaining entry is empty.
            hdn_emails_count.Value = currentOpenDivs.ToString();

            string jsLogic = "OpenEditItem('" + btn_Email_Edit.ClientID + "', '" + imgbtn_Email_Edit.ClientID + "', 'editEmail', 'editEmail_buttons');";
            // The startup script reopens the email editor after the partial postback and removes
            // itself from the load event so it runs once.
            string jsFunc = "function f(){" + jsLogic + " Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "error", jsFunc, true);
        }

        /// <summary>
        /// Returns a copy without the first element whose EmailID equals emailID, or the same array
        /// unchanged when there is no match.
        /// </summary>
        public Email[] RemoveEmailById(Email[] emailArray, string emailID)
        {
            // FindIndex stops at the first match, so if several entries share an ID, only the
            // first one is removed.
            int indexToRemove = System.Array.FindIndex(emailArray, e => e.EmailID == emailID);

            if (indexToRemove == -1)
            {
                return emailArray;
            }

            // For example, with 8 entries and a match at index 2, the new array has 7 entries: 2
            // are copied from before the match and 5 from after it.
            Email[] newArray = new Email[emailArray.Length - 1];

            Array.Copy(emailArray, 0, newArray, 0, indexToRemove);
            Array.Copy(emailArray, indexToRemove + 1, newArray, indexToRemove, emailArray.Length - indexToRemove - 1);

            return newArray;
        }

        /// <summary>
        /// Email ID and address pair used only for the in-memory re-layout. Both properties start
        /// as empty strings so the IsNullOrEmpty checks and ID comparisons never see null.
        /// </summary>
        public class Email
        {
            public string EmailID { get; set; }
            public string EmailAddress { get; set; }

            public Email()
            {
                EmailID = string.Empty;
                EmailAddress = string.Empty;
            }
        }

        /// <summary>
        /// Phone version of DeleteEmailClick: the button's ImagebuttonAttribute picks the phone
        /// entry to drop from the form without saving.
        /// </summary>
        protected void DeletePhoneClick(object sender, EventArgs e)
        {
            ImageButton btn = (ImageButton)sender;
            AddPhoneToDelete(btn.Attributes["ImagebuttonAttribute"].ToString());
        }

        /// <summary>
        /// Takes a snapshot of the eight phone boxes, removes the entry with the matching ID, and
        /// refills the boxes from the top, with no database write.
        /// </summary>
        private void AddPhoneToDelete(string phoneID)
        {
            Phone[] phoneArray = new Phone[]
            {
                new Phone{ PhoneID = txt_phone.ImagebuttonAttribute, PhoneNumber = txt_phone.Text },
                new Phone{ PhoneID = txt_phone2.ImagebuttonAttribute, PhoneNumber = txt_phone2.Text },
                new Phone{ PhoneID = txt_phone3.ImagebuttonAttribute, PhoneNumber = txt_phone3.Text },
                new Phone{ PhoneID = txt_phone4.ImagebuttonAttribute, PhoneNumber = txt_phone4.Text },
                new Phone{ PhoneID = txt_phone5.ImagebuttonAttribute, PhoneNumber = txt_phone5.Text },
                new Phone{ PhoneID = txt_phone6.ImagebuttonAttribute, PhoneNumber = txt_phone6.Text },
                new Phone{ PhoneID = txt_phone7.ImagebuttonAttribute, PhoneNumber = txt_phone7.Text },
                new Phone{ PhoneID = txt_phone8.ImagebuttonAttribute, PhoneNumber = txt_phone8.Text }
            };

            // Works like the email removal; when no entry matches, all eight entries are laid out
            // again unchanged.
            phoneArray = RemovePhoneById(phoneArray, phoneID);

            int count = 0;
            int currentOpenDivs = 0;
            // IDs and texts are cleared first, so boxes that receive no entry end up empty.
            txt_phone.ImagebuttonAttribute = txt_phone2.ImagebuttonAttribute = txt_phone3.ImagebuttonAttribute = txt_phone4.ImagebuttonAttribute = txt_phone5.ImagebuttonAttribute = txt_phone6.ImagebuttonAttribute = txt_phone7.ImagebuttonAttribute = txt_phone8.ImagebuttonAttribute = "";
            txt_phone.Text = txt_phone2.Text = txt_phone3.Text = txt_phone4.Text = txt_phone5.Text = txt_phone6.Text = txt_phone7.Text = txt_phone8.Text = "";
            div_phone2_wrapper.Style.Add("display", "none");
            div_phone3_wrapper.Style.Add("display", "none");
            div_phone4_wrapper.Style.Add("display", "none");
            div_phone5_wrapper.Style.Add("display", "none");
            div_phone6_wrapper.Style.Add("display", "none");
            div_phone7_wrapper.Style.Add("display", "none");
            div_phone8_wrapper.Style.Add("display", "none");
            // The add-phone button is turned on here and turned off again below once one of slots
            // 5 to 8 is filled.
            div_new_phone_button_wrapper.Style.Add("display", "grid");

            foreach (Phone ph in phoneArray)
            {
                count++;

                switch (count)
                {
                    case 1:
                        txt_phone.Text = ph.PhoneNumber;
                        if(!string.IsNullOrEmpty(ph.PhoneNumber))
                        {
                            // Slot 1's wrapper is not hidden beforehand, so it keeps its earlier
                            // display when the first remaining entry is empty.
                            div_phone1_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }

                        if(!string.IsNullOrEmpty(ph.PhoneNumber) && !string.IsNullOrEmpty(ph.PhoneID))
                            txt_phone.ImagebuttonAttribute = ph.PhoneID;
                        break;
                    case 2:
                        txt_phone2.Text = ph.PhoneNumber;
                        if(!string.IsNullOrEmpty(ph.PhoneNumber))
                        {
                            div_phone2_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }

                        if(!string.IsNullOrEmpty(ph.PhoneNumber) && !string.IsNullOrEmpty(ph.PhoneID))
                            txt_phone2.ImagebuttonAttribute = ph.PhoneID;
                        break;
                    case 3:
                        txt_phone3.Text = ph.PhoneNumber;
                        
                        if(!string.IsNullOrEmpty(ph.PhoneNumber))
                        {
                            div_phone3_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }

                        if(!string.IsNullOrEmpty(ph.PhoneNumber) && !string.IsNullOrEmpty(ph.PhoneID))
                            txt_phone3.ImagebuttonAttribute = ph.PhoneID;
                        break;
                    case 4:
                        txt_phone4.Text = ph.PhoneNumber;
                        
                        if(!string.IsNullOrEmpty(ph.PhoneNumber))
                        {
                            div_phone4_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }

                        if(!string.IsNullOrEmpty(ph.PhoneNumber) && !string.IsNullOrEmpty(ph.PhoneID))
                            txt_phone4.ImagebuttonAttribute = ph.PhoneID;
                        break;
                    case 5:
                        txt_phone5.Text = ph.PhoneNumber;
                        
                        if(!string.IsNullOrEmpty(ph.PhoneNumber))
                        {
                            div_phone5_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }

                        // For slots 5 to 8, the add button is hidden only when the entry has both
                        // a number and an ID, unlike the email version, which needs only the
                        // address.
                        if(!string.IsNullOrEmpty(ph.PhoneNumber) && !string.IsNullOrEmpty(ph.PhoneID))
                        {
                            div_new_phone_button_wrapper.Style.Add("display", "none");
                            txt_phone5.ImagebuttonAttribute = ph.PhoneID;
                        }
                        break;
                    case 6:
                        txt_phone6.Text = ph.PhoneNumber;
                        
                        if(!string.IsNullOrEmpty(ph.PhoneNumber))
                        {
                            div_phone6_wrapper.Style.Add("display", "grid");
                          currentOpenDivs++;
                        }

                        if(!string.IsNullOrEmpty(ph.PhoneNumber) && !string.IsNullOrEmpty(ph.PhoneID))
                        {
                            div_new_phone_button_wrapper.Style.Add("display", "none");
                            txt_phone6.ImagebuttonAttribute = ph.PhoneID;
                        }
                        break;
                    case 7:
                        txt_phone7.Text = ph.PhoneNumber;
                        
                        if(!string.IsNullOrEmpty(ph.PhoneNumber))
                        {
                            div_phone7_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;   
                        }

                        if(!string.IsNullOrEmpty(ph.PhoneNumber) && !string.IsNullOrEmpty(ph.PhoneID))
                        {
                            div_new_phone_button_wrapper.Style.Add("display", "none");
                            txt_phone7.ImagebuttonAttribute = ph.PhoneID;
                        }
                        break;
                    case 8:
                        txt_phone8.Text = ph.PhoneNumber;
                        
                        if(!string.IsNullOrEmpty(ph.PhoneNumber))
                        {
                            div_phone8_wrapper.Style.Add("display", "grid");
                            currentOpenDivs++;
                        }

                        if(!string.IsNullOrEmpty(ph.PhoneNumber) && !string.IsNullOrEmpty(ph.PhoneID))
                        {
                            div_new_phone_button_wrapper.Style.Add("display", "none");
                            txt_phone8.ImagebuttonAttribute = ph.PhoneID;
                        }
                        break;
                }
            }

            // The count of shown slots goes back to the client, and it can be 0 here.
            hdn_phone_count.Value = currentOpenDivs.ToString();

            // Reopens the phone editor once after the partial postback, using the same
            // self-removing load handler as the email version.
            string jsLogic = "OpenEditItem('" + btn_Phone_Edit.ClientID + "', '" + imgbtn_Phone_Edit.ClientID + "', 'editPhone', 'editPhone_buttons');";
            string jsFunc = "function f(){" + jsLogic + " Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "error", jsFunc, true);
        }

        /// <summary>
        /// Returns a copy without the first Phone whose PhoneID matches, or the same array when
        /// none matches.
        /// </summary>
        public Phone[] RemovePhoneById(Phone[] phoneArray, string phoneID)
        {
            int indexToRemove = System.Array.FindIndex(phoneArray, e => e.PhoneID == phoneID);

            if (indexToRemove == -1)
            {
                return phoneArray;
            }

            Phone[] newArray = new Phone[phoneArray.Length - 1];

            Array.Copy(phoneArray, 0, newArray, 0, indexToRemove);
            Array.Copy(phoneArray, indexToRemove + 1, newArray, indexToRemove, phoneArray.Length - indexToRemove - 1);

            return newArray;
        }

        /// <summary>
        /// Phone ID and number pair used for the in-memory re-layout; all properties get defaults
        /// so no property is null.
        /// </summary>
        public class Phone
        {
            public string PhoneID { get; set; }
            public string PhoneNumber { get; set; }
            public bool IsSMSVerified { get; set; }
            public Phone()
            {
                PhoneID = string.Empty;
                PhoneNumber = string.Empty;
                IsSMSVerified = false;
            }
        }

        /// <summary>
        /// Clears the box at the clicked slot, saves all eight addresses at once, and reopens the
        /// email editor.
        /// </summary>
        protected void ibtn_delete_email_Click(object sender, EventArgs e)
        {
            if (IsLoggedIn())
            {
                // The attribute must parse as a short, and a non-numeric value makes
                // Convert.ToInt16 throw. Values outside 1 to 8 clear nothing, so the save rewrites
                // the current boxes unchanged.
                short email_id = Convert.ToInt16((sender as ImageButton).Attributes["ImagebuttonAttribute"].ToString());
                if (email_id == 1)
                    txt_EmailAddress.Text = "";
                else if (email_id == 2)
                    txt_EmailAddress2.Text = "";
                else if (email_id == 3)
                    txt_EmailAddress3.Text = "";
                else if (email_id == 4)
                    txt_EmailAddress4.Text = "";
                else if (email_id == 5)
                    txt_EmailAddress5.Text = "";
                else if (email_id == 6)
                    txt_EmailAddress6.Text = "";
                else if (email_id == 7)
                    txt_EmailAddress7.Text = "";
                else if (email_id == 8)
                    txt_EmailAddress8.Text = "";

                // The other boxes are saved as they are, so any unsaved edits in them are stored
                // by this delete too.
                SaveUserEmails();

                // The element IDs in this script are written out in full rather than taken from
                // ClientID.
                string script = "function f(){OpenEditItem('btn_email_Edit', 'imgbtn_email_Edit', 'editEmail', ''); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Open_Edit_Email", script, true);
            }
        }

        /// <summary>
        /// Writes all eight email boxes, then reloads the form.
        /// </summary>
        protected void btn_update_email_Click(object sender, EventArgs e)
        {
            if (IsLoggedIn())
            {
                SaveUserEmails();
            }
        }

        /// <summary>
        /// Writes the eight boxes, in box order, into Email to Email8 of the contact row, then
        /// reloads, which compacts any gaps for display.
        /// </summary>
        protected void SaveUserEmails()
        {
            string contactsTable = "Contacts";

            string email = txt_EmailAddress.Text.Trim();
            string email2 = txt_EmailAddress2.Text.Trim();
            string email3 = txt_EmailAddress3.Text.Trim();
            string email4 = txt_EmailAddress4.Text.Trim();
            string email5 = txt_EmailAddress5.Text.Trim();
            string email6 = txt_EmailAddress6.Text.Trim();
            string email7 = txt_EmailAddress7.Text.Trim();
            string email8 = txt_EmailAddress8.Text.Trim();

            // Empty boxes are stored as NULL, and each save also stamps UpdateUsername and
            // UpdateDate. For example, boxes "a", "" and "c" store Email="a", Email2=NULL and
            // Email3="c", and the next load shows "a" and "c" in slots 1 and 2.
            RunParameterizedNonQuery("UPDATE " + contactsTable + " SET Email = @Email , Email2 = @Email2 , Email3 = @Email3 , Email4 = @Email4 , Email5 = @Email5 , Email6 = @Email6 , Email7 = @Email7 , Email8 = @Email8 , UpdateUsername = 'GeneralStore' , UpdateDate = NOW() WHERE FamRefNum = @FamRefNum;",
                new MySql.Data.MySqlClient.MySqlParameter("@Email", NullIfEmpty(email)),
                new MySql.Data.MySqlClient.MySqlParameter("@Email2", NullIfEmpty(email2)),
                new MySql.Data.MySqlClient.MySqlParameter("@Email3", NullIfEmpty(email3)),
                new MySql.Data.MySqlClient.MySqlParameter("@Email4", NullIfEmpty(email4)),
                new MySql.Data.MySqlClient.MySqlParameter("@Email5", NullIfEmpty(email5)),
                new MySql.Data.MySqlClient.MySqlParameter("@Email6", NullIfEmpty(email6)),
                new MySql.Data.MySqlClient.MySqlParameter("@Email7", NullIfEmpty(email7)),
                new MySql.Data.MySqlClient.MySqlParameter("@Email8", NullIfEmpty(email8)),
                new MySql.Data.MySqlClient.MySqlParameter("@FamRefNum", logged_in_UserID));

            LoadUserData();
        }

        /// <summary>
        /// Phone version of ibtn_delete_email_Click: clears the clicked slot, saves all phones, and
        /// reopens the phone editor.
        /// </summary>
        protected void ibtn_delete_phone_Click(object sender, EventArgs e)
        {
            if (IsLoggedIn())
            {
                // Like the email version, a non-numeric attribute throws, and a number outside 1
                // to 8 clears nothing before the save.
                short phone_id = Convert.ToInt16((sender as ImageButton).Attributes["ImagebuttonAttribute"].ToString());
                if (phone_id == 1)
                    txt_phone.Text = "";
                else if (phone_id == 2)
                    txt_phone2.Text = "";
                else if (phone_id == 3)
                    txt_phone3.Text = "";
                else if (phone_id == 4)
                    txt_phone4.Text = "";
                else if (phone_id == 5)
                    txt_phone5.Text = "";
                else if (phone_id == 6)
                    txt_phone6.Text = "";
                else if (phone_id == 7)
                    txt_phone7.Text = "";
                else if (phone_id == 8)
                    txt_phone8.Text = "";

                // Other boxes are saved with their current text, including unsaved edits.
                SaveUserPhones();

                string script = "function f(){OpenEditItem('btn_phone_Edit', 'imgbtn_phone_Edit', 'editPhone', ''); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Open_Edit_Phone", script, true);
            }
        }

        /// <summary>
        /// Replaces the stored phones with the current box contents, then reloads.
        /// </summary>
        protected void btn_update_phone_Click(object sender, EventArgs e)
        {
            if (IsLoggedIn())
            {
                SaveUserPhones();
            }
        }

        /// <summary>
        /// Replaces all of this contact's ContactsPhones rows with one row for each non-empty box,
        /// inside one transaction, then reloads the form.
        /// </summary>
        protected void SaveUserPhones()
        {
            string contactsPhonesTable = "ContactsPhones";

            // Holds the literal SQL text NULL, which InsertContactPhone splices into the INSERT.
            // Because it is not changed here, each insert condition below reduces to the number
            // being non-empty.
            string numberIsSMSVerified = "NULL";

            // Each non-empty number is trimmed and passed through FormatPhoneNumber, so the stored
            // text may differ from what was typed.
            string number_1 = txt_phone.Text.Trim();
            if (number_1 != "")
                number_1 = EvroVex.Material_UI_Helpers.FormatPhoneNumber(number_1);

            string number_2 = txt_phone2.Text.Trim();
            if (number_2 != "")
                number_2 = EvroVex.Material_UI_Helpers.FormatPhoneNumber(number_2);

            string number_3 = txt_phone3.Text.Trim();
            if (number_3 != "")
                number_3 = EvroVex.Material_UI_Helpers.FormatPhoneNumber(number_3);

            string number_4 = txt_phone4.Text.Trim();
            if (number_4 != "")
                number_4 = EvroVex.Material_UI_Helpers.FormatPhoneNumber(number_4);

            string number_5 = txt_phone5.Text.Trim();
            if (number_5 != "")
                number_5 = EvroVex.Material_UI_Helpers.FormatPhoneNumber(number_5);

            string number_6 = txt_phone6.Text.Trim();
            if (number_6 != "")
                number_6 = EvroVex.Material_UI_Helpers.FormatPhoneNumber(number_6);

            string number_7 = txt_phone7.Text.Trim();
            if (number_7 != "")
                number_7 = EvroVex.Material_UI_Helpers.FormatPhoneNumber(number_7);

            string number_8 = txt_phone8.Text.Trim();
            if (number_8 != "")
                number_8 = EvroVex.Material_UI_Helpers.FormatPhoneNumber(number_8);

            // One connection carries both the delete and the inserts, so they share the
            // transaction.
            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            {
                conn.Open();
                using (MySql.Data.MySqlClient.MySqlTransaction transaction = conn.BeginTransaction())
                {
                    // All existing phone rows are deleted first, so slots that are now empty lose
                    // their rows and the table ends up holding exactly what was inserted below.
                    using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("DELETE FROM " + contactsPhonesTable + " WHERE FamRefNum = @FamRefNum;", conn, transaction))
                    {
                        cmd.Parameters.AddWithValue("@FamRefNum", logged_in_UserID);
                        cmd.ExecuteNonQuery();
                    }

                    // Each box is stored with its own position constant, so a number in box 3 with
                    // boxes 1 and 2 empty is stored as Phone3; LoadUserPhones shifts it up to the
                    // first slot on display.
                    if (number_1 != "" || numberIsSMSVerified != "NULL")
                        InsertContactPhone(conn, transaction, contactsPhonesTable, (int)DetailTables.ContactsPhones.PhonePosition.Phone1, (int)DetailTables.ContactsPhones.RecordType.Phone1, number_1, numberIsSMSVerified);
                    if (number_2 != "" || numberIsSMSVerified != "NULL")
                        InsertContactPhone(conn, transaction, contactsPhonesTable, (int)DetailTables.ContactsPhones.PhonePosition.Phone2, (int)DetailTables.ContactsPhones.RecordType.Phone2, number_2, numberIsSMSVerified);
                    if (number_3 != "" || numberIsSMSVerified != "NULL")
                        InsertContactPhone(conn, transaction, contactsPhonesTable, (int)DetailTables.ContactsPhones.PhonePosition.Phone3, (int)DetailTables.ContactsPhones.RecordType.Phone3, number_3, numberIsSMSVerified);
                    if (number_4 != "" || numberIsSMSVerified != "NULL")
                        InsertContactPhone(conn, transaction, contactsPhonesTable, (int)DetailTables.ContactsPhones.PhonePosition.Phone4, (int)DetailTables.ContactsPhones.RecordType.Phone4, number_4, numberIsSMSVerified);
                    if (number_5 != "" || numberIsSMSVerified != "NULL")
                        InsertContactPhone(conn, transaction, contactsPhonesTable, (int)DetailTables.ContactsPhones.PhonePosition.Phone5, (int)DetailTables.ContactsPhones.RecordType.Phone5, number_5, numberIsSMSVerified);
                    if (number_6 != "" || numberIsSMSVerified != "NULL")
                        InsertContactPhone(conn, transaction, contactsPhonesTable, (int)DetailTables.ContactsPhones.PhonePosition.Phone6, (int)DetailTables.ContactsPhones.RecordType.Phone6, number_6, numberIsSMSVerified);
                    if (number_7 != "" || numberIsSMSVerified != "NULL")
                        InsertContactPhone(conn, transaction, contactsPhonesTable, (int)DetailTables.ContactsPhones.PhonePosition.Phone7, (int)DetailTables.ContactsPhones.RecordType.Phone7, number_7, numberIsSMSVerified);
                    if (number_8 != "" || numberIsSMSVerified != "NULL")
                        InsertContactPhone(conn, transaction, contactsPhonesTable, (int)DetailTables.ContactsPhones.PhonePosition.Phone8, (int)DetailTables.ContactsPhones.RecordType.Phone8, number_8, numberIsSMSVerified);

                    // If any statement throws before this commit, the transaction is disposed
                    // without a commit, so the delete is rolled back along with the inserts.
                    transaction.Commit();
                }
            }

            // Reloads from the database, so the form shows the formatted and compacted numbers.
            LoadUserData();
        }

        /// <summary>
        /// Inserts one ContactsPhones row on the caller's connection and transaction, with every
        /// alert status set to NotSet.
        /// </summary>
        private void InsertContactPhone(MySql.Data.MySqlClient.MySqlConnection conn, MySql.Data.MySqlClient.MySqlTransaction transaction, string contactsPhonesTable, int phonePosition, int recordType, string number, string numberIsSMSVerified)
        {
            // The INSERT lists no columns, so it depends on the table having exactly these eleven
            // columns in this order. The enum values and the SMS-verified text are written into
            // the SQL; only FamRefNum and Number are parameters.
            string sql = "INSERT INTO " + contactsPhonesTable + " VALUES(@FamRefNum," + phonePosition.ToString() + ", " + recordType.ToString() + ", " + ((int)DetailTables.ContactsPhones.AlertType.NotSet).ToString() + ", @Number, " + numberIsSMSVerified + ", " + ((int)DetailTables.ContactsPhones.LunchBalanceAlertStatus.NotSet).ToString() + ", " + ((int)DetailTables.ContactsPhones.SchoolBalanceAlertStatus.NotSet).ToString() + ", " + ((int)DetailTables.ContactsPhones.ProcessStopAlertStatus.NotSet).ToString() + ", " + ((int)DetailTables.ContactsPhones.PromotionAlertStatus.NotSet).ToString() + ", '" + 0.ToString() + "');";
            using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, conn, transaction))
            {
                cmd.Parameters.AddWithValue("@FamRefNum", logged_in_UserID);
                cmd.Parameters.AddWithValue("@Number", NullIfEmpty(number));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Turns null or empty text into DBNull.Value so the column is stored as SQL NULL.
        /// Whitespace is not trimmed here, so callers trim first.
        /// </summary>
        private static object NullIfEmpty(string value)
        {
            return string.IsNullOrEmpty(value) ? (object)DBNull.Value : value;
        }

        /// <summary>
        /// Runs one parameterized statement on its own connection, which is opened for the call and
        /// disposed afterward.
        /// </summary>
        private static void RunParameterizedNonQuery(string sql, params MySql.Data.MySqlClient.MySqlParameter[] parameters)
        {
            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, conn))
            {
                // Parameters are added before opening; an error while opening or running
                // propagates to the calling handler.
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Deletes the contact and its phones, student links and the current year's fee and lunch
        /// transactions, then ends the session login and goes to the homepage.
        /// </summary>
        protected void btn_delete_account_Click(object sender, EventArgs e)
        {
            string contactsTable = "Contacts";
            string contactPhonesTable = "ContactsPhones";
            string stuContactRef = "StuContactRef";

            //Clean up contact lunch records.
            string lunch_transactions = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
            // The single-argument GetAYearTablename is used, so only one year's transaction tables
            // are cleaned, unlike the per-year scan in OkayToDeleteContactRecords.
            string fee_transactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

            if (IsLoggedIn())
            {
                // This handler runs no balance or association check itself; the only guard in this
                // class is Page_Load hiding div_delete.
                string delete_contact = "DELETE FROM " + contactsTable + " WHERE FamRefNum = " + logged_in_UserID + ";";
                string delete_contact_phones = "DELETE FROM " + contactPhonesTable + " WHERE FamRefNum = " + logged_in_UserID + ";";
                string delete_contact_student_ref = "DELETE FROM " + stuContactRef + " WHERE FamRefNum = " + logged_in_UserID + ";";
                string delete_contact_lunch_transactions = "DELETE FROM " + lunch_transactions + " WHERE FamRefNum = " + logged_in_UserID + ";";
                string delete_contact_fee_transactions = "DELETE FROM " + fee_transactions + " WHERE FamRefNum = " + logged_in_UserID + ";";

                // The five statements are joined into one batch, with dependent rows deleted
                // before the Contacts row.
                TelmeLio.DataAccess.RunNonQueryTransaction(delete_contact_phones + delete_contact_student_ref + delete_contact_fee_transactions + delete_contact_lunch_transactions + delete_contact);

                // Clearing the key logs the user out; the redirect with endResponse true then ends
                // the request.
                logged_in_UserID = "";
                Response.Redirect("~/Homepage.aspx", true);
            }
        }

        /// <summary>
        /// Scans every school year from 2009 to 2027 that has data, and returns false on a non-zero
        /// lunch or fee balance, a lunch transfer, or any student association.
        /// </summary>
        protected bool OkayToDeleteContactRecords(bool giveErrorIfFail, out string message)
        {
            string stuContactRef = "StuContactRef";
            string contactTypes = "static_contacttypes";
            // When giveErrorIfFail is false, this prefix is not replaced by the balance or
            // transfer messages, but student associations are still appended to it.
            message = "Contact still has student associations:";

            // Set when any year links the contact to a student; unlike the other checks, it does
            // not stop the scan and only makes the final result false.
            bool foundAQuitContact = false;

            //For each year, see if records exist and check balance. Needs to be for each year, not just this year
            for (int i = 2009; i <= 2027; i++)
            {
                // Years without school data are skipped, so a year's tables are read only when
                // DoesSchoolYearDataExist reports data for it.
                if (SqlGenericFunctions.DoesSchoolYearDataExist((Int16)i))
                {
                    // Two-digit start and end years are joined. For example, i=2015 gives "1516"
                    // and i=2027 gives "2728".
                    string yearText = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                    string lunchBalanceView = "";
                    // Years before 2016 read the lunch balance from a contact-level view name, and
                    // 2016 and later read it from a family-level view name.
                    if (i < 2016)
                        lunchBalanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchBalance_View", yearText);
                    else
                        lunchBalanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearText);

                    string feeBalanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyFeeBalance_View", yearText);
                    string lunchTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearText);
                    string feeTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearText);

                    // Each view or table is queried only if it exists for that year, so a missing
                    // one counts as no balance and no transfers.
                    if (SqlGenericFunctions.TableExists(lunchBalanceView))
                    {
                        //Check for lunch balance. Should be 0
                        DataTable lunchBalance = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Balance FROM " + lunchBalanceView + " WHERE FamRefNum = " + logged_in_UserID + ";");
                        // Only a single balance row is checked; zero rows, or more than one row,
                        // pass the check. For example, a balance of -2.50 returns false.
                        if (lunchBalance.Rows.Count == 1 && Convert.ToDouble(lunchBalance.Rows[0]["Balance"]) != 0)
                        {
                            //Balance is not 0. Cant delete it.
                            if (giveErrorIfFail)
                                message = "Unable to delete account unless you have a $0.00  lunch balance (year " + yearText + "). Please contact your school.";

                            return false;
                        }
                    }

                    if (SqlGenericFunctions.TableExists(feeBalanceView))
                    {
                        //Check for fee balance. Should be 0
                        DataTable feeBalance = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Balance FROM " + feeBalanceView + " WHERE FamRefNum = " + logged_in_UserID + ";");
                        if (feeBalance.Rows.Count == 1 && Convert.ToDouble(feeBalance.Rows[0]["Balance"]) != 0)
                        {
                            //Balance is not 0. Cant delete it.
                            if (giveErrorIfFail)
                                message = "Unable to delete account unless your have a $0.00 fee balance (year " + yearText + "). Please contact your school.";

                            return false;
                        }
                    }

                    // StuContactRef has no year in its name, so the same links are checked against
                    // each year's Students table, and a student found in several years is listed
                    // once per year.
                    string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearText);
                    // Inner joins mean a link counts only when its contact type exists and the
                    // student is in that year's Students table.
                    DataTable contactStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scr.RecordType , x.ContactTypeDescription , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName FROM " + stuContactRef + " scr JOIN " + contactTypes + " x ON scr.RecordType = x.ContactType JOIN " + studentsTable + " s ON scr.StuRefNum = s.StuRefNum WHERE scr.FamRefNum = " + logged_in_UserID + ";");
                    if (contactStudents.Rows.Count > 0)
                    {
                        foundAQuitContact = true;

                        for (int j = 0; j < contactStudents.Rows.Count; j++)
                        {
                            string contactTypeDescription = contactStudents.Rows[j]["ContactTypeDescription"].ToString();
                            string studentName = contactStudents.Rows[j]["StudentName"].ToString();

                            // Each match is appended with no separator from the previous text, in
                            // the form description-name (year: 1516).
                            message = message + contactTypeDescription + "-" + studentName + " (year: " + yearText + ")";
                        }
                    }

                    //Finally, look for a transaction for lunch transfers. if none, we can delete now
                    if (SqlGenericFunctions.TableExists(lunchTransactionsTable))
                    {
                        // Any lunch transaction of the Transfer type for this contact in that year
                        // blocks deletion.
                        DataTable lunchTransfers = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID FROM " + lunchTransactionsTable + " WHERE FamRefNum = " + logged_in_UserID + " AND TransactionType = " + (int)DetailTables.ContactLunchTransactions.TransactionType.Transfer + ";");
                        if (lunchTransfers.Rows.Count > 0)
                        {
                            if (giveErrorIfFail)
                                message = "Unable to delete account because you have lunch transfers (year " + yearText + "). Please contact your school.";

                            return false;
                        }
                    }

                }
            }

            // Reached only when every year passed the balance and transfer checks; a student
            // association still makes the result false.
            if (foundAQuitContact)
                return false;

            return true;
        }

        /// <summary>
        /// Binds the repeater to this contact's linked sign-on accounts, or hides the section when
        /// there are none.
        /// </summary>
        private void BindSignOnMethods()
        {
           List<Object> list = new List<Object>();

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, SingleSignOnCompany, Email FROM generalstore_singlesignon_accounts WHERE FamRefNum = " + logged_in_UserID + ";");
            // With no rows, the section is hidden and the repeater is not rebound, so after the
            // last account is disconnected the old items are simply not shown.
            if (dt.Rows.Count == 0)
            {
                div_single_signon.Visible = false;
                return;
            }

            div_single_signon.Visible = true;

            foreach (DataRow row in dt.Rows)
            {
                // The stored company code picks both the disconnect label, through GetCompanyName,
                // and the button image.
                int ssoCompany = Convert.ToInt16(row["SingleSignOnCompany"]);
                string imgSrc = "";
                string email = row["Email"].ToString();
                string btnDisconnectText = "Disconnect " + WebServices.SSO.GetCompanyName(ssoCompany);

                string commandArg = row["AutoSequenceID"].ToString();


                // Codes 1 to 3 map to the Google, Facebook and Apple images; any other code leaves
                // imgSrc empty.
                switch (ssoCompany)
                {
                    case 3:
                        imgSrc = "~/refresh_images/sign_in_with_apple.svg";
                        break;
                    case 2:
                        imgSrc = "~/refresh_images/sign_in_with_facebook.svg";
                        break;
                    case 1:
                        imgSrc = "~/refresh_images/sign_in_with_google.svg";
                        break;
                }


                // The repeater binds to these anonymous objects by property name, so the markup
                // must use ImgSrc, Email, BtnDisconnectText and CommandArg.
                list.Add(new
                {
                    ImgSrc = imgSrc,
                    Email = email,
                    BtnDisconnectText = btnDisconnectText,
                    CommandArg = commandArg

                });
            }


            // DataBind runs on every call, including after a disconnect, so the list reflects the
            // current rows.
            rptSignOnMethods.DataSource = list;
            rptSignOnMethods.DataBind();
        }

        /// <summary>
        /// Removes one linked sign-on account, picked by the AutoSequenceID bound into CommandArg,
        /// then rebinds the list.
        /// </summary>
        protected void btn_disconnect_Click(object sender, CommandEventArgs e)
        {
            string ssoAccount = e.CommandArgument.ToString();

            // The FamRefNum condition limits the delete to this contact's own accounts, even if
            // the command argument names another row.
            RunParameterizedNonQuery("DELETE FROM generalstore_singlesignon_accounts WHERE FamRefNum = @FamRefNum AND AutoSequenceID = @AutoSequenceID;",
                new MySql.Data.MySqlClient.MySqlParameter("@FamRefNum", logged_in_UserID),
                new MySql.Data.MySqlClient.MySqlParameter("@AutoSequenceID", ssoAccount));

            BindSignOnMethods();

        }

        /// <summary>
        /// Has no body; the postback still runs Page_Load, which on postbacks only removes the two
        /// page-number session entries.
        /// </summary>
        protected void btn_close_Delete_Click(object sender, EventArgs e)
        {

        }
    }
}
