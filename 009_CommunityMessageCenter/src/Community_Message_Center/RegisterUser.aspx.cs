/*
 * Handles self-registration for the messenger. Page_Load checks the license, sets the captcha key,
 * and loads or seeds the password-rule settings into hidden fields. btn_register_Click then runs
 * Save_User, which encrypts the password, inserts a user row and an email row, and takes one of
 * two paths. When the session's DataSetup value does not convert to true, the account becomes an
 * administrator, is marked verified, gets default bookmarks through BindBookmarks and
 * GetNextSortNum, and is sent to login. Any other account stays unverified and gets a token from
 * SendVerificationToken, which SendEmail mails as a login link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.Mail;
using System.Data;
using MySql.Data.MySqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using SafetyHub_Common;

namespace Community_Message_Center
{
    public partial class RegisterUser : System.Web.UI.Page
    {
        #region Load
        /// <summary>
        /// Convert.ToBoolean turns a missing (null) session value into false, which makes this
        /// property true. Save_User stores 1 there, which turns it false for the rest of the
        /// session.
        /// </summary>
        public bool IsFirstAccountCreation { get { return !Convert.ToBoolean(Session["DataSetup"]); } }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first building spec's license flag is checked. Without it the user is sent
            // to the not-authorized page and nothing else runs.
            if (!Lic_Specs.GetABuildingSpecsByIndex(0).lic_CommunityMessenger)
            {
                // Passing true ends the response, so the return below is not reached when the
                // redirect completes normally.
                Response.Redirect("~/NotAuth.aspx",true);
                return;
            }
            if (!Page.IsPostBack)
            {
                // The site key goes into a hidden field and onto the captcha container's
                // data-sitekey attribute, which the captcha widget reads on the client.
                hdn_ReCaptch_Key.Value = "YOUR_RECAPTCHA_SITE_KEY";
                ReCaptchContainer.Attributes.Add("data-sitekey", hdn_ReCaptch_Key.Value);
                // The failure placeholder stays hidden until a verification send fails in
                // Save_User.
                plh_failedVerification.Visible = false;

                #region Security Level

                //Set Default Values
                LoginSecurity.AppSecuritySettings defaultSettings = new LoginSecurity.AppSecuritySettings();
                // Defaults are written first so the fields hold usable values even if the table
                // read returns no row.
                hdn_MinPasswordLength.Value = defaultSettings.MinPasswordLength.ToString();
                hdn_MinSymbolCharacters.Value = defaultSettings.MinSymbolCharacters.ToString();
                hdn_MinimumNumericCharacters.Value = defaultSettings.MinNumericCharacters.ToString();
                hdn_MinimumLowerCaseCharacters.Value = defaultSettings.MinLowerCaseCharacters.ToString();
                hdn_MinimumUpperCaseCharacters.Value = defaultSettings.MinUpperCaseCharacters.ToString();

                string tableName_appSecurity = "community_message_center_application_security";

                DataTable dtSettings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableName_appSecurity + ";");
                // Only the first row is used. The column names differ from the field names; for
                // example, MinNumericCharacters feeds hdn_MinimumNumericCharacters.
                if (dtSettings.Rows.Count > 0)
                {
                    hdn_MinPasswordLength.Value = dtSettings.Rows[0]["MinPasswordLength"].ToString();
                    hdn_MinSymbolCharacters.Value = dtSettings.Rows[0]["MinSymbolCharacters"].ToString();
                    hdn_MinimumNumericCharacters.Value = dtSettings.Rows[0]["MinNumericCharacters"].ToString();
                    hdn_MinimumLowerCaseCharacters.Value = dtSettings.Rows[0]["MinLowerCaseCharacters"].ToString();
                    hdn_MinimumUpperCaseCharacters.Value = dtSettings.Rows[0]["MinUpperCaseCharacters"].ToString();
                }
                else if (dtSettings.Rows.Count == 0)
                {
                    // With no settings row, one is seeded with the same defaults and this app's
                    // ID, so later loads read these numbers from the table.
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tableName_appSecurity + "(AppID, MinPasswordLength, MinNumericCharacters, MinSymbolCharacters, MinUpperCaseCharacters, MinLowerCaseCharacters, UpdateDate)" +
                                                                        " VALUES (" + ((int)LoginSecurity.AppIDs.Community_Message_Center).ToString() +
                                                                                        "," + defaultSettings.MinPasswordLength.ToString() +
                                                                                        "," + defaultSettings.MinNumericCharacters.ToString() +
                                                                                        "," + defaultSettings.MinSymbolCharacters.ToString() +
                                                                                        "," + defaultSettings.MinUpperCaseCharacters.ToString() +
                                                                                        "," + defaultSettings.MinLowerCaseCharacters.ToString() +
                                                                                        ", NOW());");
                }

                #endregion

                // For the first (administrator) account, pasting is allowed in both email boxes
                // and both password boxes. Later registrants keep the control's default.
                if (IsFirstAccountCreation)
                {
                    txt_EmailAddress.AllowPaste = true;
                    txt_EmailAddress2.AllowPaste = true;
                    txt_Password1.AllowPaste = true;
                    txt_Password2.AllowPaste = true;
                }
                // The intro text is replaced only when the loaded SMS settings mark the install as
                // standalone.
                if (Convert.ToBoolean(PhoneSMS.LoadSettings().IsStandaloneCM))
                {
                    lbl_message.Text = "Stay up to date with the latest news about your organization with zenretix’s Community Messenger! Get connected and stay in the loop with important news delivered right to your fingertips.";
                }
            }
        }
        #endregion

        #region User
        protected void btn_register_Click(object sender, EventArgs e)
        {
            Save_User();
        }
        protected void Save_User()
        {
            // This connection is passed to the client-number lookup and the password encryption.
            // The user insert below opens its own new connection.
            MySqlConnection con = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string appName;
            // appName comes back through the out parameter and is later converted to a short for
            // the encryption call, so it must hold a numeric value.
            string clientnum = GalmeNia.Common_thread_safe.GetClientNumFromMostRecentDatabaseYear(out appName, con);
            string userTableName = "Community_Message_Center_Users";
            string emailTableName = "Community_Message_Center_Emails";

            string firstName = txt_FirstName.Text.Trim();
            string lastName = txt_LastName.Text.Trim();
            string emailAddress = txt_EmailAddress.Text.Trim();

            // The password is trimmed before encryption, so any leading or trailing spaces the
            // user typed are dropped from the stored value.
            string password = AESEncryption.EcryptPassword(txt_Password1.Text.Trim(), clientnum, Convert.ToInt16(AESEncryption.AppAESIDs.PrintElectronicIDBadge), Convert.ToInt16(appName), con);

            string isAdministrator = "0";
            string isVerified = "0";
            // Uniqueness is checked before any insert. A taken address skips all writes and goes
            // to the else branch.
            if (Community_Message_Center_Utilities.IsEmailAddressUnique(emailAddress))
            {
                // The flag is captured before Session is changed, because setting DataSetup makes
                // IsFirstAccountCreation false for the redirect decision below.
                bool isFirstAccount = IsFirstAccountCreation;
                if (isFirstAccount)
                {
                    isAdministrator = "1";
                    isVerified = "1";
                    Session["DataSetup"] = 1;
                }

                // Names and password are bound as parameters. The two flags are only ever the
                // literals 0 or 1 set above.
                string userInsertCommandString = "INSERT INTO " + userTableName + " (FirstName, LastName, Password, IsAdministrator, IsVerified, UpdateDate) VALUES (@firstName, @lastName, @password, " + isAdministrator + ", " + isVerified + ", NOW())";

                MySqlCommand userInsertCommand = new MySqlCommand(userInsertCommandString, new MySqlConnection(TelmeLio.DataAccess.ConnectionString()));

                userInsertCommand.Parameters.AddWithValue("@firstName", firstName);
                userInsertCommand.Parameters.AddWithValue("@lastName", lastName);
                userInsertCommand.Parameters.AddWithValue("@password", password);
                // The new row's identity ties the email row and any bookmarks to this user.
                int user_auto_sequenceID = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity(userInsertCommand);

                // The email row copies the user's verified flag, so the first account's email is
                // verified at once while others wait for the link.
                string InsertCommandString = "INSERT INTO " + emailTableName + " (UserAutoSequenceID, Email, IsVerified, UpdateDate) VALUES (@userID, @email, " + isVerified + ", NOW())";
                MySqlCommand InsertCommand = new MySqlCommand(InsertCommandString);

                InsertCommand.Parameters.AddWithValue("@userID", user_auto_sequenceID);
                InsertCommand.Parameters.AddWithValue("@email", emailAddress);
                TelmeLio.DataAccess.SendMySQLCommand(InsertCommand);


                // Only administrators get default bookmarks, and here that means only the first
                // account.
                if (isAdministrator == "1")
                {
                    BindBookmarks(user_auto_sequenceID);
                }

                if (isFirstAccount)
                {
                    // The first account is already verified, so it skips the token email and goes
                    // straight to login.
                    Response.Redirect("~/Login.aspx", true);
                }
                else
                {
                    
                    // The avatar call and the message window run only when the address was valid
                    // and the email was sent. Otherwise the failure placeholder is shown and the
                    // user row stays unverified.
                    if (SendVerificationToken(user_auto_sequenceID))
                    {
                        Community_Message_Center_Utilities.GetUserAvatar(user_auto_sequenceID);
                        EvroVex.Material_UI_Helpers.OpenRadWindowByID(Page, rw_message.ClientID);
                    }
                    else
                    {
                        plh_failedVerification.Visible = true;
                    }
                }
            }
            else
            {
                // Both email boxes are cleared, so the confirmation field must be re-entered as
                // well.
                txt_EmailAddress.Text = "";
                txt_EmailAddress2.Text = "";

                string script = "TextFieldErrorMessage('" + txt_EmailAddress.ClientID + "', 'Email in use');";

                // The wrapper runs the error script on the next client load event and then unhooks
                // itself, so later partial postbacks do not show the message again.
                string cstext1 = "function f(){" + script + " Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "error", cstext1, true);
            }
        }
        /// <summary>
        /// Returns true only when the address passes validation and the email is sent. An invalid
        /// address leaves the user row without a token.
        /// </summary>
        protected bool SendVerificationToken(int user_auto_sequenceID)
        {
            bool results = false;


            string userTableName = "Community_Message_Center_Users";

            // The address is re-read from the text box rather than passed in, so this must run in
            // the same request as Save_User.
            string user_email = txt_EmailAddress.Text.Trim();
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(user_email))
            {
                // Eight bytes from the timestamp plus sixteen GUID bytes make 24 bytes, which
                // Base64 turns into 32 characters with no padding.
                byte[] b1 = BitConverter.GetBytes(DateTime.Now.ToBinary());
                byte[] b2 = Guid.NewGuid().ToByteArray();
                string token = Convert.ToBase64String(b1.Concat(b2).ToArray());

                // The token is stored before the email is sent, so a failed send still leaves a
                // token on the row.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + userTableName +
                                                        " SET VerificationToken='" + token + "'" +
                                                        " WHERE UserAutoSequenceID='" + user_auto_sequenceID.ToString() + "';");

                if (SendEmail(token, user_email))
                {
                    results = true;
                }
            }

            return results;
        }
        /// <summary>
        /// Builds a login link holding the token and the address, and sends it as HTML mail.
        /// Returns false when sending fails and the error is logged.
        /// </summary>
        protected bool SendEmail(string token, string contactEmail)
        {
            // results starts true, so a successful retry in either catch keeps it true. Only the
            // logging branches set it to false.
            bool results = true;


            MySqlConnection con = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string clientNum;
            short currentYear;
            // Only clientNum is used, to create the SMTP client; currentYear is not read
            // afterward.
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out clientNum, out currentYear, con);

            SmtpClient smtpClient = GalmeNia.Common_thread_safe.New_SmtpClient_AllowZenretixSendFromNoReply_No_Session(clientNum, 0, con, true);

            string msgSender = "noreply@messenger-mail.example";
            MailMessage msg = new MailMessage();
            msg.From = new MailAddress(msgSender);
            msg.ReplyToList.Add(msgSender);
            msg.To.Add(contactEmail);


            string baseUrl;
            if (this.Request.Url.IsDefaultPort)
            {
                // The Base64 token is made URL-safe because characters such as + and / would be
                // altered in a query string. The address is URL-encoded for the same reason.
                baseUrl = this.Request.Url.Scheme + "://" + this.Request.Url.Host + "/CM/Login.aspx?VerificationToken=" + SafeBase64UrlEncoder.EncodeBase64Url(token) + "&Email=" + System.Web.HttpUtility.UrlEncode(contactEmail);
            }
            else if (Request.Url.Host.Contains("localhost"))
            {
                baseUrl = this.Request.Url.Scheme + "://" + this.Request.Url.Host + ":" + this.Request.Url.Port.ToString() + "/Login.aspx?VerificationToken=" + SafeBase64UrlEncoder.EncodeBase64Url(token) + "&Email=" + System.Web.HttpUtility.UrlEncode(contactEmail);
            }
            else
            {
                baseUrl = this.Request.Url.Scheme + "://" + this.Request.Url.Host + ":" + this.Request.Url.Port.ToString() + "/CM/Login.aspx?VerificationToken=" + SafeBase64UrlEncoder.EncodeBase64Url(token) + "&Email=" + System.Web.HttpUtility.UrlEncode(contactEmail);
            }
            msg.Subject = "We received a request to verify your zenretix Community Messenger account";
            msg.Body = "<div style='font-family: Arial, Helvetica, sans-serif;'>" +
                        "<p>We understand that staying connected with your school community is important to you. To ensure the security of your Community Messenger account, please take a moment to complete your account verification by clicking the link below:</p>" +
                        "<p><a href='" + baseUrl + "' style=\"color:#16448F; font-weight:700\">Click here to complete your account verification.</a></p>" +
                        "<p><b>Note:</b> This link expires within 24 hours. If you did not request this verification you can safely delete this email. Your account won’t be verified unless you click the link.</p>" +
                        "</div>";
            msg.IsBodyHtml = true;
            msg.Priority = MailPriority.Normal;

            try
            {
                smtpClient.Send(msg);

                results = true;
            }
            catch (SmtpFailedRecipientsException ex)
            {
                // Each failed recipient is handled in turn. A busy or unavailable mailbox triggers
                // one resend after three seconds, and exceptions from that resend are not caught
                // here. Other status codes are logged and make the result false.
                for (int i = 0; i < ex.InnerExceptions.Length; i++)
                {
                    SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                    if (status == SmtpStatusCode.MailboxBusy || status == SmtpStatusCode.MailboxUnavailable)
                    {
                        Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                        System.Threading.Thread.Sleep(3000);
                        smtpClient.Send(msg);
                    }
                    else
                    {
                        string exceptionlogpath = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(con.Database);
                        string exceptionlog = "MESSAGE: " + ex.Message + "\r\nSOURCE: " + ex.Source + "\r\nTARGETSITE: " + ex.TargetSite + "\r\nSTACKTRACE: " + ex.StackTrace + "\r\n";
                        SqlGenericFunctions_thread_safe.WriteToErrorLogFile(exceptionlogpath, exceptionlog, con.Database);

                        Console.WriteLine("Failed to deliver message to {0}", ex.InnerExceptions[i].FailedRecipient);

                        results = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // A "Sender already specified" message triggers one resend after a second. Any
                // other exception is written to the log file for the connection's database.
                if (ex.Message.Contains("Sender already specified"))
                {
                    System.Threading.Thread.Sleep(1000);
                    smtpClient.Send(msg);
                }
                else
                {
                    string exceptionlogpath = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(con.Database);
                    string exceptionlog = "MESSAGE: " + ex.Message + "\r\nSOURCE: " + ex.Source + "\r\nTARGETSITE: " + ex.TargetSite + "\r\nSTACKTRACE: " + ex.StackTrace + "\r\n";
                    SqlGenericFunctions_thread_safe.WriteToErrorLogFile(exceptionlogpath, exceptionlog, con.Database);

                    results = false;
                }
            }

            return results;
        }
        #endregion

        #region Close
        /// <summary>
        /// The relative path resolves against this page's folder, unlike the app-root path used in
        /// btn_mainbutton_Click.
        /// </summary>
        protected void btn_Cancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("Login.aspx");
        }
        /// <summary>
        /// Leaves the confirmation window by going to the login page at the application root.
        /// </summary>
        protected void btn_mainbutton_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Login.aspx");
        }
        #endregion


        #region  Insert Default Links
        /// <summary>
        /// Seeds four default bookmarks for a user who has none. If the user already has any
        /// bookmark, nothing is added.
        /// </summary>
        protected void BindBookmarks(int user_id)
        {
            string tableName = "Community_Message_Center_User_Bookmarks";

            DataTable dtLinks = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT BookmarkID, PageTitle, PageURL, SortNum " +
                                                                            " FROM " + tableName +
                                                                            " WHERE UserAutoSequenceID = " + user_id.ToString() +
                                                                            " ORDER BY SortNum ASC");
            if (dtLinks.Rows.Count == 0)
            {
                List<Dashboard.DefaultSites> sitelist = new List<Dashboard.DefaultSites>();

                sitelist.Add(new Dashboard.DefaultSites() { pageTitle = "zenretix", url = "https://www.vendor-home.example" });
                sitelist.Add(new Dashboard.DefaultSites() { pageTitle = "Weather", url = "https://weather.com" });
                sitelist.Add(new Dashboard.DefaultSites() { pageTitle = "Grammarly", url = "https://www.grammarly.com" });
                sitelist.Add(new Dashboard.DefaultSites() { pageTitle = "Thesaurus", url = "https://www.merriam-webster.com/thesaurus" });

                foreach (Dashboard.DefaultSites site in sitelist)
                {
                    string pageTitle = site.pageTitle;
                    string url = site.url;
                    // The favicon for each site is fetched here and stored as a blob in that
                    // site's bookmark row.
                    byte[] iconBlob = Dashboard.GetFavicon(url);

                    // The sort number is read just before each insert, so a new user's four sites
                    // get 0, 1, 2 and 3 in list order.
                    int sortNum = GetNextSortNum(user_id);
                    MySqlCommand mySqlCommand = new MySqlCommand();
                    mySqlCommand.CommandText = "INSERT INTO " + tableName + " (UserAutoSequenceID, SortNum, Icon, PageTitle, PageURL) VALUES ('" + user_id.ToString() + "', " + sortNum.ToString() + ", @icon, @pageTitle, @pageURL);";
                    mySqlCommand.Parameters.AddWithValue("@icon", iconBlob);
                    mySqlCommand.Parameters.AddWithValue("@pageTitle", pageTitle);
                    mySqlCommand.Parameters.AddWithValue("@pageURL", url);
                    TelmeLio.DataAccess.SendMySQLCommand(mySqlCommand);
                }
            }
        }
        /// <summary>
        /// MAX over no rows yields NULL, which reads as an empty string, so the first bookmark gets
        /// 0. Otherwise the highest SortNum plus one is returned; for example, 3 gives 4. The value
        /// passes through a short conversion, so it must stay within the short range.
        /// </summary>
        protected int GetNextSortNum(int user_id)
        {
            int sortNumValue = 0;
            string tableName = "Community_Message_Center_User_Bookmarks";
            DataTable dtMaxSortValue = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(SortNum) AS SortNum " +
                                                                                    " FROM " + tableName +
                                                                                    " WHERE UserAutoSequenceID = " + user_id.ToString() + ";");
            if (dtMaxSortValue.Rows[0]["SortNum"].ToString() != "")
                sortNumValue = Convert.ToInt16(dtMaxSortValue.Rows[0]["SortNum"]) + 1;
            return sortNumValue;
        }
        #endregion
    }
}
