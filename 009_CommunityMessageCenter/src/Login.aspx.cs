/*
 * Runs the messenger's sign-in page. The page first checks that the messenger license flag is set.
 * On the first request it signs out any existing session. The query string then picks a mode: a
 * password-reset link, an account-verification link, or the normal login form. Login_Click checks
 * a throttle, finds the verified user by upper-cased email, encrypts the typed password and
 * compares it with the stored value. It then either issues a forms-auth cookie that carries the
 * user ID, or forces a password change. ResetPassword stores a timed token and mails it;
 * ValidateRestToken checks that token when the link is followed, and btn_ChangePW_Click writes the
 * new password. The tokens and user ID live in session-backed properties between these requests.
 * Each step hides every panel with ClearAllLoginDivs before it shows one.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

using System.Data;
using GalmeNia;
using System.Security.Cryptography;
using System.Text;
using EvroVex;
using System.Net.Http;
using System.Configuration.Internal;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using JM_Audit_Information_Net;
using System.Threading;
using System.Web.Security;
using Telerik.Web.UI;
using ZENRETIX_Json_Classes;
using Newtonsoft.Json;
using static Community_Message_Center.Community_Message_Center_Computer_Setup;
using System.Web.Http;

public partial class Login : System.Web.UI.Page
{
    #region Constants
    /// <summary>
    /// Text to be displayed in the login_note_header when the resetPassword link has expired or is invalid.
    /// </summary>
    private const string expiredHeaderText = "Bummer!";
    /// <summary>
    /// Text to be displayed in the lbl_signInMessage when the resetPassword link has expired or is invalid.
    /// </summary>
    private const string expiredMessageText = "Time has run out! Your change password link has expired. For security purposes, please try resetting your password again.";
    /// <summary>
    /// Text to be displayed in the login_note_header when the user inputs incorrect login information.
    /// </summary>
    private const string invalidUsernamePasswordHeaderText = "Ruh-roh";
    /// <summary>
    /// Text to be displayed in the lbl_signInMessage when the user inputs incorrect login information.
    /// </summary>
    private const string invalidUsernamePasswordText = "It looks like you have entered an invalid email and/or password. Give it another try.";
    const bool USE_SECURITY = true;
    #endregion

    #region Properties
    /// <summary>
    /// Session-backed token for account verification. A missing key reads as an empty string, so
    /// callers can test Length without a null check. RemoveUnVerifiedUsers also overwrites it while
    /// it scans users.
    /// </summary>
    public string VerificationToken
    {
        get
        {
            // The cast yields null when the key was never set, which the next line turns into an
            // empty string.
            string f = (string) Session["VerificationToken"];
            if (f != null) return f;
            else return string.Empty;
        }
        set
        {
            Session["VerificationToken"] = value;
        }
    }

    /// <summary>
    /// Session-backed reset token, decoded from the link in Page_Load and read by ValidateRestToken
    /// on the same request.
    /// </summary>
    public string PasswordResetToken
    {
        get
        {
            string f = (string)Session["PasswordResetToken"];
            if (f != null) return f;
            else return string.Empty;
        }
        set
        {
            Session["PasswordResetToken"] = value;
        }
    }
    /// <summary>
    /// Session-backed email decoded from the Email query value of a reset or verification link.
    /// </summary>
    public string CustomerEmail
    {
        get
        {
            string f = (string)Session["CustomerEmail"];
            if (f != null) return f;
            else return string.Empty;
        }
        set
        {
            Session["CustomerEmail"] = value;
        }
    }
    /// <summary>
    /// This uses the same session key that Login_Click writes directly, so it holds either the
    /// logged-in user or the user found by ValidateRestToken. btn_ChangePW_Click refuses to run
    /// while it is empty.
    /// </summary>
    public string UserAutoSequenceID
    {
        get
        {
            string f = (string)Session["UserAutoSequenceID"];
            if (f != null) return f;
            else return string.Empty;
        }
        set
        {
            Session["UserAutoSequenceID"] = value;
        }
    }
    #endregion

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // The license record at index 0 decides whether the page may be used at all.
        Lic_Specs al_lic = Lic_Specs.GetABuildingSpecsByIndex(0);
        if (!al_lic.lic_CommunityMessenger)
        {
            // Redirecting with endResponse false, then calling CompleteRequest, skips the rest of
            // the pipeline without a thread abort. The return keeps the setup below from running.
            Response.Redirect("~/NotAuth.aspx", false);
            this.Context.ApplicationInstance.CompleteRequest();
            return;
        }
        // Everything below runs only on the first GET. Postbacks rely on the hidden fields and
        // session values set here.
        if (!Page.IsPostBack)
        {
            //Signing the user out in case session is still in use
            if (HttpContext.Current.Request.IsAuthenticated)
            {
                FormsAuthentication.SignOut();
            }

            hdn_signInMessage.Value = "";
            // In both branches the message ends up empty, and the label copies it.
            if (System.Convert.ToBoolean(PhoneSMS.LoadSettings().IsStandaloneCM))
            {
                hdn_signInMessage.Value = "";
            }
            lbl_signInMessage.Text = hdn_signInMessage.Value;
            // When both link types are present, the reset Token wins because it is tested first.
            // Both values are base64url-decoded before they are stored in session.
            if (!String.IsNullOrEmpty(Request["Token"]) && !String.IsNullOrEmpty(Request["Email"]))
            {
                PasswordResetToken = SafeBase64UrlEncoder.DecodeBase64Url(Request["Token"].ToString());
                CustomerEmail = SafeBase64UrlEncoder.DecodeBase64Url(Request["Email"].ToString());
                ValidateRestToken();
            }
            else if (!String.IsNullOrEmpty(Request["VerificationToken"]) && !String.IsNullOrEmpty(Request["Email"]))
            {
                VerificationToken = SafeBase64UrlEncoder.DecodeBase64Url(Request["VerificationToken"].ToString());
                CustomerEmail = SafeBase64UrlEncoder.DecodeBase64Url(Request["Email"].ToString());
                Validate_VerificationToken();
                // The client dialog gets "True" or "False", taken from plh_Finish as set by
                // Validate_VerificationToken, so it knows whether verification succeeded.
                Material_UI_Helpers.OpenRadWindowByMethod(Page, "OpenAccountVerification('" + plh_Finish.Visible.ToString() + "');");
            }

            // Get the user password requirements
            string useriddata = "community_message_center_application_security";
            // Only the first row of the password-policy table is used.
            string query2 = "SELECT * FROM " + useriddata + ";";
            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query2);
            if (dt2.Rows.Count == 0)
            {
                // An empty policy table is seeded with AppID 7, a minimum length of 4 and zero for
                // the other counts, then read again, so Rows[0] below always exists.
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + useriddata + "(AppID, MinPasswordLength, MinNumericCharacters, MinSymbolCharacters, MinUpperCaseCharacters, MinLowerCaseCharacters, UpdateDate) VALUES ('7'," + 4 + ",0,0,0,0, NOW());");
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query2);
            }
            // The policy goes into hidden fields so it comes back on postback. Login_Click
            // converts these values with Convert.ToInt32 to list the unmet requirements.
            hdn_MinPasswordLength.Value = dt2.Rows[0]["MinPasswordLength"].ToString();
            hdn_MinSymbolCharacters.Value = dt2.Rows[0]["MinSymbolCharacters"].ToString();
            hdn_MinimumNumericCharacters.Value = dt2.Rows[0]["MinNumericCharacters"].ToString();
            hdn_MinimumLowerCaseCharacters.Value = dt2.Rows[0]["MinLowerCaseCharacters"].ToString();
            hdn_MinimumUpperCaseCharacters.Value = dt2.Rows[0]["MinUpperCaseCharacters"].ToString();


            LoadLogo();
        }

    }

    /// <summary>
    /// Shows the building logo stored in the admin settings if there is one, and otherwise a
    /// default chip image with borderless CSS classes.
    /// </summary>
    protected void LoadLogo()
    {
        //SET DEFAULT
        string db_name = "Community_Message_Center_Admin_Settings";
        string logoSQLQuery = @"SELECT BuildingLogo AS Logo FROM " + db_name;
        string defaultChipPath = @"ZENRETIX_Styles\material_ui\chips\community_messenger_chip.svg";
        string logoDivClassName = "login-image-noborder";
        string logoImgClassName = "login-icon-noborder";

        try
        {
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(logoSQLQuery);

            // The logo is used only when a row exists and its BLOB is not DBNull. The bordered CSS
            // classes go with the stored logo.
            if (dt.Rows.Count > 0 && !Convert.IsDBNull(dt.Rows[0]["Logo"]))
            {
                // The raw image bytes become base64 and are passed to a helper that builds the
                // image source string for the control.
                byte[] byteImageOut = (Byte[])(dt.Rows[0]["Logo"]);
                string myImage = Convert.ToBase64String(byteImageOut);

                defaultChipPath = Material_UI_Helpers.Base64StringImageString(myImage);
                logoDivClassName = "login-image";
                logoImgClassName = "login-icon";
            }
        }
        catch
        {

        }
        finally
        {
            // The finally block applies whichever values survived. An exception while reading the
            // logo therefore leaves the default image and classes.
            img_chip.ImageUrl = defaultChipPath;
            div_login_logo.Attributes["class"] = logoDivClassName;
            img_chip.CssClass = logoImgClassName;
        }
    }

    /// <summary>
    /// Confirms a new account from the verification link. A token that is not base64 becomes an
    /// empty array, which fails the 24-byte length check, so no query runs and the expired panel is
    /// shown. Exactly one matching row is required; zero or several rows count as failure. The
    /// first 8 bytes of the token hold a DateTime in ToBinary form. A token older than 24 hours
    /// deletes all of that user's data; a fresh one clears the token and marks the user and email
    /// rows verified.
    /// </summary>
    protected void Validate_VerificationToken()
    {

        string dbName = "Community_Message_Center_Users";
        string emailDB = "Community_Message_Center_Emails";
        byte[] _tokenBytes;
        try
        {
            _tokenBytes = Convert.FromBase64String(VerificationToken);
        }
        catch (FormatException ex)
        {
            // Token is junk base64 that cannot be handled. Create junk array token that will be properly identified as invalid in validation below
            _tokenBytes = new byte[0];
        }


        /*
		 * Verifies that the token has the proper length we expect and verifies it has a 1 day exipiration.
		 * If hte token exists and has the correct expiration, it removes the token fragment and sets the UserVerified row to true.
		 */


        DataTable dt = new DataTable();

        // The 24-byte length matches a token built from 8 bytes of time plus a 16-byte GUID. Any
        // other length skips the lookup and leaves dt empty.
        if (_tokenBytes.Length == 24)
        {

            MySqlCommand cmd = new MySqlCommand("SELECT UserAutoSequenceID, VerificationToken  FROM " + dbName + " WHERE VerificationToken = @verificationToken;");
            cmd.Parameters.AddWithValue("@verificationToken", VerificationToken);

            dt = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);
        }




        //VIEW THE VERIFICATION ERRORS AND SUCCESS
        if (dt.Rows.Count == 1)
        {
            //sets the value for the verivy loop
            string userId = dt.Rows[0]["UserAutoSequenceID"].ToString();
            //decodes the stored token from base 64
            _tokenBytes = Convert.FromBase64String(dt.Rows[0]["VerificationToken"].ToString());
            //if the time is over
            if (DateTime.FromBinary(BitConverter.ToInt64(_tokenBytes, 0)) < DateTime.Now.AddHours(-24))
            {
                //removes the user
                Community_Message_Center_Utilities.DeleteAllUserData(userId);
                //throw the error message that the link is expired
                plh_LinkExpired.Visible = true;
                // The expired panel and a "Close" button are what the client dialog shows on
                // failure.
                plh_Finish.Visible = false;
                btn_mainbutton.Text = "Close";
                btn_mainbutton.CssClass = "button_blue_text";

            }
            //if we are still in the time frame throw a compleat
            else
            {
                //removes the token and set the verified bit
                string set_user_verification = "UPDATE " + dbName + " SET VerificationToken='', IsVerified=1 WHERE UserAutoSequenceID='" + userId + "';";
                string set_email_verification = "UPDATE " + emailDB + " SET IsVerified=1, UpdateDate=NOW() WHERE UserAutoSequenceID='" + userId + "';";
                TelmeLio.DataAccess.RunNonQueryTransaction(set_user_verification + set_email_verification);
                plh_LinkExpired.Visible = false;
                plh_Finish.Visible = true;
                btn_mainbutton.Text = "Log in";
                btn_mainbutton.CssClass = "button";


            }
        }
        //ERROR LOADING
        else
        {
            plh_LinkExpired.Visible = true;
            plh_Finish.Visible = false;
            btn_mainbutton.Text = "Close";
            btn_mainbutton.CssClass = "button_blue_text";
        }


    }

    /// <summary>
    /// Signs a user in. The throttle and the login log use the trimmed upper-case email. The
    /// database lookup and the auth cookie use the upper-cased text without trimming.
    /// </summary>
    protected void Login_Click(object sender, EventArgs e)
    {
        string firstUpperEmail = txt_emailAddress.Text.ToUpper();

        //The email exactly as the user entered it
        string originalEmail = txt_emailAddress.Text;

        //The email used to login, trimmed of extra white space
        string email = firstUpperEmail.Trim();

        //The raw password the user entered
        string rawPassword = txt_password.Text;        
        
        string dbName = "Community_Message_Center_Users";
        string dbName2 = "Community_Message_Center_Emails";
        
        try
        {
            // The throttle is keyed by the cleaned client IP and the email. A blocked attempt is
            // logged and shown the throttle message before any user lookup.
            LoginSecurity.LoginThrottleResult loginThrottleResult = LoginSecurity.Security.CheckLoginThrottle((short)LoginSecurity.AppIDs.CommunityMessenger, GalmeNia.Common_thread_safe.StringCleaner(Request.UserHostAddress.ToString()), email);
            if (!loginThrottleResult.Allowed)
            {
                Log_LoginEvent(email, false, "Throttled");
                SetSignInHeaderAndMessage(invalidUsernamePasswordHeaderText, loginThrottleResult.Message, false);
                return;
            }
            //Establish SQL connection
            MySqlConnection _mySQLConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            //YEAR DIRECTORY
            string intYearNum = "";
            //CLIENT NUM
            string lastUsedClientNum = GalmeNia.Common_thread_safe.GetClientNumFromMostRecentDatabaseYear(out intYearNum, _mySQLConnection);

            //Checks to see if first user has been established
            string query1 = "SELECT UserAutoSequenceID FROM " + dbName + ";";
            // If the users table has no rows at all, the generic invalid-login message is shown.
            DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query1);

            if (dt1.Rows.Count > 0)
            {
                // The WHERE clause tests columns of u, so only emails joined to a verified,
                // non-deleted user match. The UPPER comparison against the upper-cased input makes
                // the match case-insensitive. If several rows come back, the first is used.
                MySqlCommand getUserIdCommand = new MySqlCommand("SELECT u.UserAutoSequenceID, u.FirstName, u.LastName, u.Password, u.IsAdministrator FROM " + dbName2 + " e LEFT JOIN " + dbName + " u ON e.UserAutoSequenceID = u.UserAutoSequenceID  WHERE UPPER(e.Email) = @email AND u.IsVerified=1 AND u.IsDeleted=0");
                getUserIdCommand.Parameters.AddWithValue("@email", firstUpperEmail);
                DataTable getUserIdTable = TelmeLio.DataAccess.RunQueryCommandwithDataTable(getUserIdCommand);
                //VALIDATE EMAIL EXISTS IN DATABASE
                if (getUserIdTable.Rows.Count > 0 && firstUpperEmail.Length > 0 && rawPassword.Length > 0)
                {
                    // The password is trimmed before encryption, as btn_ChangePW_Click does when
                    // storing it. Without that, stored and typed values would differ.
                    string encryptedPassWord = AESEncryption.EcryptPassword(rawPassword.Trim(), lastUsedClientNum, System.Convert.ToInt16(AESEncryption.AppAESIDs.CommunityMessenger), System.Convert.ToInt16(intYearNum), _mySQLConnection);

                    string dt_p = getUserIdTable.Rows[0]["Password"].ToString();
                    string userAutoSequenceID = getUserIdTable.Rows[0]["UserAutoSequenceID"].ToString();
                    string isAdministrator = getUserIdTable.Rows[0]["IsAdministrator"].ToString();
                    string userName = getUserIdTable.Rows[0]["FirstName"].ToString() + " " + getUserIdTable.Rows[0]["LastName"].ToString();
                    //VALIDATE PASSWORD IS CORRECT
                    if (dt_p.Equals(encryptedPassWord))
                    {

                        // Session values are set before the policy check. A user sent to the
                        // change-password panel therefore already has the UserAutoSequenceID that
                        // btn_ChangePW_Click needs.
                        Session["UserAutoSequenceID"] = userAutoSequenceID;
                        Session["IsAdministrator"] = isAdministrator;
                        Session["UserName"] = userName;
                        Session["UserEmail"] = originalEmail;
                        // The login is logged as a success even when the password then fails the
                        // current policy.
                        Log_LoginEvent(email, true, "Success");

                        //Validate that the user's password meets current password requirements. If it meets the password requirements, log them in.
                        if (LoginSecurity.Security.ValidatePassword(rawPassword, (short)LoginSecurity.AppIDs.CommunityMessenger) == true)
                        {
                            //Trash and Logout
                            Community_Message_Center_Utilities.TrashRemoval();
                            //User clean up. Deletes any accounts in the system that were not verified within 24 hours.
                            RemoveUnVerifiedUsers();
                            //Login
                            SetAuthenticationCookieAndRedirect(firstUpperEmail, false, userAutoSequenceID);
                        }
                        else //User does not currently meet password requirements. Please change the password.
                        {
                            SetSignInHeaderAndMessage("Aww... shucks!", @"Your password doesn't meet the requirements. Please create a new password matching the criteria. ", false);
                            // The unmet requirements are built from the hidden policy fields and
                            // appended to the message. The reset panel is shown instead of logging
                            // in.
                            string passwordRequirements = LoginSecurity.Security.CheckPasswordRequirements(rawPassword, Convert.ToInt32(hdn_MinPasswordLength.Value), Convert.ToInt32(hdn_MinSymbolCharacters.Value), Convert.ToInt32(hdn_MinimumNumericCharacters.Value), Convert.ToInt32(hdn_MinimumLowerCaseCharacters.Value), Convert.ToInt32(hdn_MinimumUpperCaseCharacters.Value));
                            lbl_signInMessage.Text += passwordRequirements;
                            ClearAllLoginDivs();
                            plh_reset_pass_main.Style.Add("display", "block");
                        }
                    }
                    else
                    {
                        SetSignInHeaderAndMessage(invalidUsernamePasswordHeaderText, invalidUsernamePasswordText, false);
                        Log_LoginEvent(email, false, "Email or Password is incorrect.");
                    }
                }
                else
                {
                    SetSignInHeaderAndMessage(invalidUsernamePasswordHeaderText, invalidUsernamePasswordText, false);
                    Log_LoginEvent(email, false, "Email or Password is incorrect.");
                }
            }
            else
            {
                SetSignInHeaderAndMessage(invalidUsernamePasswordHeaderText, invalidUsernamePasswordText, false);
                Log_LoginEvent(email, false, "Email or Password is incorrect.");
            }

        }
        catch (Exception er)
        {
            // Exceptions are only written to the console, and the page keeps whatever messages it
            // last had.
            System.Console.WriteLine(er.Message.ToString());
        }
    }

    /// <summary>
    /// Issues the forms-auth cookie with the user ID inside the ticket. The standard cookie is
    /// decrypted, and a new ticket is built with the same version, name, dates and persistence. Its
    /// UserData carries the user ID, and the ticket is encrypted back into the same cookie. The
    /// response then redirects to the return URL, or to the default page when none was given.
    /// </summary>
    protected void SetAuthenticationCookieAndRedirect(string username, bool createPersistentCookie, string userAutoSequenceID)
    {
        string validatedUserAutoSequenceID = userAutoSequenceID;
        HttpCookie loginCookie = FormsAuthentication.GetAuthCookie(username, createPersistentCookie);
        FormsAuthenticationTicket loginTicket = FormsAuthentication.Decrypt(loginCookie.Value);

        FormsAuthenticationTicket newTicket = new FormsAuthenticationTicket(loginTicket.Version, loginTicket.Name, loginTicket.IssueDate, loginTicket.Expiration, loginTicket.IsPersistent, validatedUserAutoSequenceID);
        loginCookie.Value = FormsAuthentication.Encrypt(newTicket);
        Response.Cookies.Add(loginCookie);

        string returnUrl = FormsAuthentication.GetRedirectUrl(username, createPersistentCookie);
        // This overload ends the response, so nothing after the redirect runs on this request.
        Response.Redirect(returnUrl);
    }

    /// <summary>
    /// When ResetPassword succeeds, the confirmation is shown with the email HTML-encoded, so the
    /// typed text shows as text inside the label. On failure ResetPassword has already set the
    /// message and panel. The update panel is refreshed either way.
    /// </summary>
    protected void btn_resetPass_Click(object sender, EventArgs e)
    {
        if (ResetPassword())
        {
            SetSignInHeaderAndMessage("You've got mail", @"A password reset link was sent to:<p class='smallSpace'>" + HttpUtility.HtmlEncode(txt_email_reset_pass.Text) + @"</p>If you don’t see it in a couple of minutes, check your spam folder. It was sent from noreply@messenger.example.", false);
            ClearAllLoginDivs();
        }
        update_panel_login.Update();
    }

    protected void btn_RegisterUser_Click(object sender, EventArgs e)
    {
        // RegisterUser.aspx receives this session flag; the redirect ends the response at once.
        Session["DataSetup"] = 1;
        Response.Redirect("~/RegisterUser.aspx", true);
    }

    /// <summary>
    /// Starts a password reset and returns true only when the token is stored and the email is
    /// reported sent. The request goes through the same throttle as login. Exactly one verified
    /// email row is required, and the address must also pass the format check. Zero rows give the
    /// invalid-email message. Anything else shows the error panel, for example several rows, or an
    /// empty input, which fails the Length test.
    /// </summary>
    protected bool ResetPassword()
    {
        //returns true if rese request was successfull
        Boolean successfullReset = false;

        string dbName = "Community_Message_Center_Users";
        string emailDB = "Community_Message_Center_Emails";

        string email = txt_email_reset_pass.Text.Trim();

        LoginSecurity.LoginThrottleResult loginThrottleResult = LoginSecurity.Security.CheckLoginThrottle((short)LoginSecurity.AppIDs.CommunityMessenger, GalmeNia.Common_thread_safe.StringCleaner(Request.UserHostAddress.ToString()), email.ToUpper());
        if (!loginThrottleResult.Allowed)
        {
            Log_LoginEvent(email.ToUpper(), false, "Throttled");
            SetSignInHeaderAndMessage("Oopsie", loginThrottleResult.Message, false);
            ClearAllLoginDivs();
            plh_forgot_pass.Style.Add("display", "block");
            return successfullReset;
        }
        // e.IsVerified is required here, while u.IsVerified and u.IsDeleted are not tested, unlike
        // the login query.
        MySqlCommand cmd = new MySqlCommand("SELECT u.UserAutoSequenceID, u.Password, u.IsAdministrator FROM " + emailDB + " e LEFT JOIN " + dbName + " u ON e.UserAutoSequenceID = u.UserAutoSequenceID  WHERE UPPER(e.Email) = @email AND e.IsVerified=1");
        cmd.Parameters.AddWithValue("@email", email);
        DataTable dt = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);
        if (dt.Rows.Count == 1 && email.Length > 0)
        {

            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(email))
            {
                string userAutoSequenceID = dt.Rows[0]["UserAutoSequenceID"].ToString();
                string token;
                // Token layout: 8 bytes of DateTime.Now.ToBinary followed by a 16-byte GUID, 24
                // bytes in all, which encode to 32 base64 characters. ValidateRestToken checks the
                // length and reads the time back from this layout.
                Byte[] passwordTime = BitConverter.GetBytes(DateTime.Now.ToBinary());
                Byte[] tokenData = Guid.NewGuid().ToByteArray();
                token = Convert.ToBase64String(passwordTime.Concat(tokenData).ToArray());
                MySqlCommand tokenCmd = new MySqlCommand("UPDATE " + dbName + " SET PasswordResetToken = @token WHERE UserAutoSequenceID = @userAutoSequenceID;");
                tokenCmd.Parameters.AddWithValue("@token", token);
                tokenCmd.Parameters.AddWithValue("@userAutoSequenceID", userAutoSequenceID);
                // The token is saved before the email is sent. A failed send still leaves this
                // token in place of any earlier one.
                TelmeLio.DataAccess.SendMySQLCommand(tokenCmd);
                Boolean emailSent = SendEmail(token, email, dt.Rows[0]["IsAdministrator"].ToString());
                if (emailSent) { successfullReset = true; }
            }
            else
            {
                SetSignInHeaderAndMessage("Oopsie", "Looks like you’ve entered an invalid email address. Give it another try.", false);
                ClearAllLoginDivs();
                plh_forgot_pass.Style.Add("display", "block");
            }

        }

        //Email not found. No action.
        else if (dt.Rows.Count == 0 && email.Length > 0)
        {
            SetSignInHeaderAndMessage("Oopsie", "Looks like you’ve entered an invalid email address. Give it another try.", false);
            ClearAllLoginDivs();
            plh_forgot_pass.Style.Add("display", "block");
        }
        //Error in MYSQL 
        else
        {
            string contactType = "school district";
            if (Convert.ToBoolean(PhoneSMS.LoadSettings().IsStandaloneCM))
            {
                contactType = "organization";
            }
            SetSignInHeaderAndMessage("Yikes, I need an expert", "A problem has occurred. Please check in with the " + contactType + ".", false);
            ClearAllLoginDivs();
            plh_request_error.Style.Add("display", "block");
        }

        return successfullReset;
    }

    /// <summary>
    /// Builds and sends the reset email. The link points back to this page with the
    /// base64url-encoded token, and its path depends on the request URL. The intro text depends on
    /// whether the user is an administrator. The result starts as true and becomes false only on
    /// the failures handled below.
    /// </summary>
    protected bool SendEmail(string token, string contactEmail, string IsAdministrator)
    {
        bool successfullEmail = false;

        //Get SMTP HOST
        string from = "";
        String _ZENRETIX_App_Directory;
        MySqlConnection _mySQLConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        Int16 intClientNumInUse = 0;

        //Get current year and client num vars
        GalmeNia.Common_thread_safe.GetCurrentYearVars(out _ZENRETIX_App_Directory, out intClientNumInUse, _mySQLConnection);

        SmtpClient smtpMail = Common_thread_safe.New_SmtpClient_AllowZenretixSendFromNoReply_No_Session(_ZENRETIX_App_Directory, 0, _mySQLConnection, true);

        //Asemble from and to addresses
        from = "noreply@messenger.example";

        MailMessage mail = new MailMessage();
        mail.From = new MailAddress(from);
        mail.ReplyToList.Add(from);
        mail.To.Add(contactEmail);

        string resetLink;
        // Default port: no port in the link and a /CM prefix. Localhost on another port: the port
        // with no /CM. Any other host: both the port and /CM.
        if (Request.Url.IsDefaultPort)
        {
            // The token is base64url-encoded because standard base64 can contain '+', '/' and '=',
            // which would break in a query string.
            resetLink = Request.Url.Scheme + "://" + Request.Url.Host + "/CM/Login.aspx?Token=" + SafeBase64UrlEncoder.EncodeBase64Url(token) + "&Email=" + contactEmail;
        }
        else if (Request.Url.Host.Contains("localhost"))
        {
            resetLink = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Login.aspx?Token=" + SafeBase64UrlEncoder.EncodeBase64Url(token) + "&Email=" + contactEmail;
        }
        else
        {
            resetLink = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/CM/Login.aspx?Token=" + SafeBase64UrlEncoder.EncodeBase64Url(token) + "&Email=" + contactEmail;
        }
        mail.Subject = "We received a request to reset your zenretix Community Messenger password";
        string emailBody;
        // The stored value "1" is compared as text, so any other value gets the community-member
        // wording.
        if (IsAdministrator == "1")
        {
            emailBody = @"<p>You’re a busy Community Messenger administrator with a ton to juggle — when you forget your password, we have you covered:</p>";
        }
        else
        {
            emailBody = @"<p>You’re an involved community member with a lot to keep track of — when you forget your password, we have you covered:</p>";
        }
        mail.Body = @"<div style='font-family: Arial, Helvetica, sans-serif;'>" + emailBody +
            "<p><a href='" + resetLink + "' style=\"color:#16448F; font-weight:700\">Click here to reset your password.</a></p>" +
            "<p><b>Note:</b> This link expires within 24 hours. If you didn't ask to have your password reset, you can safely delete this email. Your password won't be changed unless you click the link and set a new password.</p></div>";
        mail.IsBodyHtml = true;
        mail.Priority = MailPriority.Normal;
        successfullEmail = true;
        try
        {
            smtpMail.Send(mail);
        }
        catch (SmtpFailedRecipientsException ex)
        {
            // Each failed recipient is checked. A busy or unavailable mailbox waits 3 seconds and
            // sends the whole message again, while any other status marks the send as failed.
            for (int i = 0; i < ex.InnerExceptions.Length; i++)
            {
                SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                if (status == SmtpStatusCode.MailboxBusy ||
                    status == SmtpStatusCode.MailboxUnavailable)
                {
                    Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                    System.Threading.Thread.Sleep(3000);
                    smtpMail.Send(mail);
                }
                else
                {
                    Console.WriteLine("Failed to deliver message to {0}", ex.InnerExceptions[i].FailedRecipient);
                    successfullEmail = false;
                }
            }
        }
        catch (Exception ex)
        {
            // A "Sender already specified" error waits one second and sends once more. Every other
            // exception marks the send as failed.
            if (ex.Message.Contains("Sender already specified"))
            {
                System.Threading.Thread.Sleep(1000);
                smtpMail.Send(mail);
            }
            else
            {
                successfullEmail = false;
            }
        }
        return successfullEmail;
    }

    /// <summary>
    /// Stores a new password for the user ID held in session. ValidateRestToken sets that ID from a
    /// valid link, and Login_Click sets it when the password fails the policy. The trimmed password
    /// is encrypted with the same client and year inputs that Login_Click uses. The reset token is
    /// cleared, and the login panel is shown again. With no user ID in session, the error panel is
    /// shown instead.
    /// </summary>
    protected void btn_ChangePW_Click(object sender, EventArgs e)
    {
        string db_name = "Community_Message_Center_Users";

        //PASSWORD CHANGE
        if (UserAutoSequenceID.Length > 0)
        {
            //Establish SQL connection
            MySqlConnection _mySQLConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            //YEAR DIRECTORY
            string intYearNum = "";
            //CLIENT NUM
            string lastUsedClientNum = GalmeNia.Common_thread_safe.GetClientNumFromMostRecentDatabaseYear(out intYearNum, _mySQLConnection);

            //get regular vars
            string password1ResetNull = txt_Password1.Text.Trim();
            string password = "";

            //changes the original null last pass login to an validated encrpted string
            if (password1ResetNull != "")
            {
                password = AESEncryption.EcryptPassword(password1ResetNull, lastUsedClientNum, System.Convert.ToInt16(AESEncryption.AppAESIDs.CommunityMessenger), Convert.ToInt16(intYearNum), _mySQLConnection);
            }
            // Clearing PasswordResetToken in the same update keeps the emailed link from being
            // used again after the change.
            MySqlCommand cmd = new MySqlCommand("UPDATE " + db_name + " SET Password = @password, PasswordResetToken='' WHERE UserAutoSequenceID = @userAutoSequenceID;");
            cmd.Parameters.AddWithValue("@password", password);
            cmd.Parameters.AddWithValue("@userAutoSequenceID", UserAutoSequenceID);
            TelmeLio.DataAccess.SendMySQLCommand(cmd);
            SetSignInHeaderAndMessage("Congratulations", "Your password has been successfully changed. Please log in to continue.", false);
            ClearAllLoginDivs();
            plh_login_main.Style.Add("display", "block");
            div_forgot_Password.Style.Add("display", "block");
            div_forgot_help_sep.Style.Add("display", "block");
        }
        else
        {
            string contactType = "school district";
            if (Convert.ToBoolean(PhoneSMS.LoadSettings().IsStandaloneCM))
            {
                contactType = "organization";
            }
            SetSignInHeaderAndMessage("Yikes, I need an expert", "A problem has occurred. Please check in with the " + contactType + ".", false);
            ClearAllLoginDivs();
            plh_request_error.Style.Add("display", "block");
        }
        update_panel_login.Update();
    }

    /// <summary>
    /// Checks the reset token from the link. A token that is not base64 or is not 24 bytes never
    /// reaches the query. Without exactly one row, the "expired" message and the forgot-password
    /// panel are shown. A token older than 24 hours is cleared from the database. A fresh one
    /// stores the user ID in session and shows the reset panel.
    /// </summary>
    protected void ValidateRestToken()
    {
        string dbName = "Community_Message_Center_Users";
        string emailDB = "Community_Message_Center_Emails";
        byte[] _tokenBytes;
        try
        {
            _tokenBytes = Convert.FromBase64String(PasswordResetToken);
        }
        catch (FormatException ex)
        {
            // Token is junk base64 that cannot be handled. Create junk array token that will be properly identified as invalid in validation below
            _tokenBytes = new byte[0];
        }

        //Verifies that the token has the proper length we expect and verifies it has a 1 day exipiration.
        // If hte token exists and has the correct expiration,
        //Show user new password screen. if too old, show error message. if token isnt in db or is junk show error message
        DataTable dt = new DataTable();
        if (_tokenBytes.Length == 24)
        {

            MySqlCommand cmd = new MySqlCommand("SELECT u.UserAutoSequenceID, u.Password, u.PasswordResetToken, e.Email FROM " + emailDB + " e LEFT JOIN " + dbName + " u ON e.UserAutoSequenceID = u.UserAutoSequenceID  WHERE PasswordResetToken = @token;");
            cmd.Parameters.AddWithValue("@token", PasswordResetToken);
            dt = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);
        }

        if (dt.Rows.Count == 1)
        {
            // The first 8 bytes of the stored token are read back as the creation time. Example:
            // one created at 08:00 yesterday is expired by 08:01 today.
            _tokenBytes = Convert.FromBase64String(dt.Rows[0]["PasswordResetToken"].ToString());
            if (DateTime.FromBinary(BitConverter.ToInt64(_tokenBytes, 0)) < DateTime.Now.AddHours(-24))
            {
                MySqlCommand cmd1 = new MySqlCommand("UPDATE " + dbName + " SET PasswordResetToken='' WHERE PasswordResetToken = @token;");
                cmd1.Parameters.AddWithValue("@token", PasswordResetToken);
                TelmeLio.DataAccess.SendMySQLCommand(cmd1);
                SetSignInHeaderAndMessage(expiredHeaderText, expiredMessageText, false);
                ClearAllLoginDivs();
                plh_forgot_pass.Style.Add("display", "block");
                return;
            }
            else
            {
                // This session value is what btn_ChangePW_Click checks and updates on the next
                // postback.
                UserAutoSequenceID = dt.Rows[0]["UserAutoSequenceID"].ToString();
                SetSignInHeaderAndMessage("Reset your password", "Please use at least six characters. Don’t use a password from another site, or include any personal information such as your name or date of birth.", false);
                ClearAllLoginDivs();
                plh_reset_pass_main.Style.Add("display", "block");
                return;
            }
        }
        else
        {

            SetSignInHeaderAndMessage(expiredHeaderText, expiredMessageText, false);
            ClearAllLoginDivs();
            plh_forgot_pass.Style.Add("display", "block");
        }
        // Both row-found branches return early, so this refresh runs only after the no-match
        // branch.
        update_panel_login.Update();
    }

    /// <summary>
    /// Hides all six login sections. Callers show exactly one afterwards by setting display to
    /// block, so this must run first or panels would stack.
    /// </summary>
    protected void ClearAllLoginDivs()
    {
        plh_login_main.Style.Add("display", "none");
        plh_forgot_pass.Style.Add("display", "none");
        plh_request_error.Style.Add("display", "none");
        plh_reset_pass_main.Style.Add("display", "none");
        div_forgot_Password.Style.Add("display", "none");
        div_forgot_help_sep.Style.Add("display", "none");
    }

    /// <summary>
    /// Runs on each successful login. It deletes unverified users whose token is more than 24 hours
    /// old from the users table and six related tables. Each token's first 8 bytes are read as its
    /// creation time, as in Validate_VerificationToken. A token that is not valid base64 throws
    /// here, and the exception reaches Login_Click's catch.
    /// </summary>
    protected void RemoveUnVerifiedUsers()
    {
        //DB NAMES
        string dbName2 = "Community_Message_Center_Users";
        string dbName3 = "Community_Message_Center_User_Bookmarks";
        string dbName4 = "Community_Message_Center_Emails";
        string dbName5 = "Community_Message_Center_Phones";
        string dbName6 = "Community_Message_Center_Favorite_Groups";
        string dbName7 = "Community_Message_Center_Favorite_Contacts";
        string dbName8 = "Community_Message_Center_User_Groups";
        //Checks to find any user that has a verification token
        string allUnvedUsers = "SELECT u.UserAutoSequenceID, u.VerificationToken FROM " + dbName2 + " u  WHERE VerificationToken <> '' AND IsVerified = '0';";
        // Only users with a non-empty token that are still unverified are candidates.
        DataTable unvedDB1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(allUnvedUsers);
        //Default vars
        string DB2 = "";
        string DB3 = "";
        string DB4 = "";
        string DB5 = "";
        string DB6 = "";
        string DB7 = "";
        string DB8 = "";
        //goes through each unverified user
        foreach(DataRow currentRow in unvedDB1.Rows)
            {//makes a user Id int from the current users database
            // The ID is parsed as an int, so the DELETE statements contain only digits from it.
            int userIdInt = Convert.ToInt32(currentRow["UserAutoSequenceID"].ToString());
            //puts the users token in the var
            VerificationToken = currentRow["VerificationToken"].ToString();
            //if the token is expired
            if (DateTime.FromBinary(BitConverter.ToInt64(Convert.FromBase64String(VerificationToken), 0)) < DateTime.Now.AddHours(-24))
            {//build the removal querys
                // The strings keep growing across iterations, so each batch run below also repeats
                // the statements built for earlier expired users.
                DB2 += "DELETE FROM " + dbName2 + " WHERE UserAutoSequenceID = " + userIdInt.ToString() + ";";
                DB3 += "DELETE FROM " + dbName3 + " WHERE UserAutoSequenceID = " + userIdInt.ToString() + ";";
                DB4 += "DELETE FROM " + dbName4 + " WHERE UserAutoSequenceID = " + userIdInt.ToString() + ";";
                DB5 += "DELETE FROM " + dbName5 + " WHERE UserAutoSequenceID = " + userIdInt.ToString() + ";";
                DB6 += "DELETE FROM " + dbName6 + " WHERE UserAutoSequenceID = " + userIdInt.ToString() + ";";
                DB7 += "DELETE FROM " + dbName7 + " WHERE UserAutoSequenceID = " + userIdInt.ToString() + ";";
                DB8 += "DELETE FROM " + dbName8 + " WHERE UserAutoSequenceID = " + userIdInt.ToString() + ";";
                //Remove users
                TelmeLio.DataAccess.RunNonQueryTransaction(DB2 + DB3 + DB4 + DB5 + DB6 + DB7 + DB8);
            }
            }
    }

    /// <summary>
    /// Sets the text for the SignIn header text and resets the classname of it's div to match the centered property.
    /// </summary>
    /// <param name="header">The new text for the SignIn Header</param>
    /// <param name="message">The new text for the SignIn Message</param>
    /// <param name="centered">Determines is the text is displayed centered or not</param>
    protected void SetSignInHeaderAndMessage(String header, String message, bool centered = false)
    {
        lbl_signInHeader.Text = header;
        login_note_header.Attributes["class"] = (centered ? "login-note-header-centered" : "login-note-header");
        lbl_signInMessage.Text = message;
    }

    #endregion
    #region Login Security
    /// <summary>
    /// Calls the Login Security Utility to log a login event.
    /// </summary>
    /// <param name="UserName">The Username or Email used to attempt a login.</param>
    /// <param name="isLoggedIn">Successfully logged in?</param>
    /// <param name="status">A description of the login result.</param>
    private void Log_LoginEvent(string UserName, bool isLoggedIn, string status)
    {
        try
        {
            string ipAddress = GalmeNia.Common_thread_safe.StringCleaner(System.Web.HttpContext.Current.Request.UserHostAddress.ToString());
            // Any user agent containing "Chrome" is recorded as Chrome; otherwise the
            // browser-capabilities name is used. Convert.ToString turns a null agent into an empty
            // string.
            string browser = System.Convert.ToString(System.Web.HttpContext.Current.Request.UserAgent).Contains("Chrome") ? "Chrome" : System.Web.HttpContext.Current.Request.Browser.Browser.ToString();
            // The event is logged under the Community Messenger app ID, with 0 as the second
            // argument.
            LoginSecurity.Security.Log_LoginEvent((short)LoginSecurity.AppIDs.CommunityMessenger, (short)0, ipAddress, UserName, browser, isLoggedIn, status);

        }
        catch(System.Exception ex)
        {
            // No action
        }
    }
    #endregion
}
