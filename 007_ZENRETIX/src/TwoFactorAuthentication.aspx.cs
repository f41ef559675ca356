/*
 * Checks a one-time passcode together with a username and password. On first load the page takes a
 * school year and building index from the request and keeps them in session. On submit it checks
 * the login throttle, then the password hash against the privs row, then the typed passcode
 * against the stored 2FA code, which is refused once it is more than 20 minutes old. On success it
 * can remember the device with a cookie, loads the user settings into session, sets the year and
 * building cookies, and issues a forms authentication ticket that carries the record number. Every
 * outcome is logged through LoginSecurity and shown by switching the four placeholders.
 */
using RensaFen.School.Security;
using GalmeNia;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class TwoFactorAuthentication : System.Web.UI.Page
{
    /// <summary>
    /// Year chosen for login, kept in session. Reading it gives an empty string, not null, when the
    /// session has no value, and any stored value must be a string for the cast to work.
    /// </summary>
    public string school_year
    {
        get
        {
            string data = (string)Session["SchoolYearSelected"];
            if (data != null)
                return data;
            else
                return string.Empty;
        }
        set
        {
            Session["SchoolYearSelected"] = value;
        }
    }

    /// <summary>
    /// Building index, kept in session under the same rules as school_year. GetBuildingNumberForLog
    /// and the success path both convert it with Convert.ToInt16.
    /// </summary>
    public string building_index
    {
        get
        {
            string data = (string)Session["BuildingIndexSelected"];
            if (data != null)
                return data;
            else
                return string.Empty;
        }
        set
        {
            Session["BuildingIndexSelected"] = value;
        }
    }



    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request sets up the page. Postbacks keep the placeholder visibility that
        // the submit handler last set.
        if (!Page.IsPostBack)
        {
            // Request[...] searches the query string, form, cookies and server variables. Both
            // values must be present, or only the expired placeholder is shown.
            if (!String.IsNullOrEmpty(Request["SchoolYearSelected"]) && !String.IsNullOrEmpty(Request["BuildingIndexSelected"]))
            {
                school_year = Request["SchoolYearSelected"].ToString();
                building_index = Request["BuildingIndexSelected"].ToString();

                // Convert.ToInt16 throws on a year that is not a number, so a malformed request
                // fails here before any placeholder is set.
                Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(school_year));

                // The passcode is optional and arrives Base64Url-encoded. Decoding it fills the
                // text box in advance.
                if (!String.IsNullOrEmpty(Request["Passcode"]))
                {
                    txt_passcode.Text = SafeBase64UrlEncoder.DecodeBase64Url(Request["Passcode"].ToString());
                }

                ph_accepted.Visible = true;
                ph_expired.Visible = false;
                ph_usernamePass_not_match.Visible = false;
                ph_passcode_does_not_match.Visible = false;
            }
            else
            {
                ph_accepted.Visible = false;
                ph_expired.Visible = true;
                ph_usernamePass_not_match.Visible = false;
                ph_passcode_does_not_match.Visible = false;
            }

            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Sends the user back to the login page. Nothing in session is cleared first.
    /// </summary>
    protected void lb_return_to_login_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Login.aspx");
    }
    /// <summary>
    /// Runs the throttle check, the credentials check and the passcode check in that order. Only
    /// the full success path writes session state and the authentication cookie; each earlier exit
    /// logs the attempt and stops.
    /// </summary>
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        string tablename = "privs";
        // The username is uppercased once and then used in the query, the password hash and the
        // failure logs, so the lookup ignores case.
        string UserName = txt_username.Text.ToUpper();
        string Password = txt_password.Text;
        string passcode = txt_passcode.Text;
        bool rememberThisDevice = cb_remember_this_device.Checked;
     
        // Check throttle for lockout/delay
        var throttle = LoginSecurity.Security.CheckLoginThrottle(5, Request.UserHostAddress, UserName);
        // A refused attempt is logged and shows the throttle's own message without reaching the
        // database.
        if (!throttle.Allowed)
        {
            Log_LoginEvent(GetBuildingNumberForLog(), UserName, false, "Throttled");
            ph_accepted.Visible = true;
            ph_expired.Visible = false;
            ph_usernamePass_not_match.Visible = true;
            ph_passcode_does_not_match.Visible = false;
            lbl_usernamePass_not_match.Text = throttle.Message;
            update_panel_main.Update();
            return;
        }

        // Label text persists in view state, so the default message is restored here after a
        // throttled attempt has replaced it.
        lbl_usernamePass_not_match.Text = "Username or Password is incorrect.";

        string active_user_sql = "SELECT RecordNum , Username , Password , EmailAddress , 2FA_PasswordCode , 2FA_CookieValue , 2FA_CookieExpirationDate FROM " + tablename + " WHERE UPPER(Username) = @userName";
        MySqlCommand active_user_cmd = new MySqlCommand(active_user_sql);
        active_user_cmd.Parameters.AddWithValue("@userName", UserName);
        DataTable user_dt = TelmeLio.DataAccess.RunQueryCommandwithDataTable(active_user_cmd);

        // The query runs even for empty input. An empty username or password then takes the same
        // path as an unknown user.
        if (user_dt.Rows.Count > 0 && UserName.Length > 0 && Password.Length > 0)
        {
            // Two hashes are made, one from the uppercased password and one from the password as
            // typed, and either may match the stored value. The hash bytes are turned into ASCII
            // text for the string comparison.
            string hashedPass = Encoding.ASCII.GetString(LoginSecurity.Security.HashPassword(UserName, Password.ToUpper()));
            string hashedPassLowerCase = Encoding.ASCII.GetString(LoginSecurity.Security.HashPassword(UserName, Password));
            // Only the first row is used if several usernames match without regard to case.
            string cookieValue = user_dt.Rows[0]["2FA_CookieValue"].ToString();
            string passwordCode = user_dt.Rows[0]["2FA_PasswordCode"].ToString();
            string cookieExpirationDate = "";

            // The stored expiry is read only when a device cookie value exists. Otherwise it stays
            // empty and a fresh expiry is computed below.
            if (!String.IsNullOrEmpty(cookieValue))
            {
                cookieExpirationDate = user_dt.Rows[0]["2FA_CookieExpirationDate"].ToString();
            }

            string user_account = user_dt.Rows[0]["Username"].ToString();
            string user_account_password = user_dt.Rows[0]["Password"].ToString();
            string user_account_record_num = user_dt.Rows[0]["RecordNum"].ToString();

            if (hashedPassLowerCase.Equals(user_account_password) || hashedPass.Equals(user_account_password))
            {
                // The stored code must decode to at least 8 bytes. Those first 8 bytes hold a
                // DateTime in ToBinary form, and the 20-minute test below counts from that time.
                DateTime passwordExpirationDate = DateTime.FromBinary(BitConverter.ToInt64(Convert.FromBase64String(passwordCode), 0));

                // The passcode is the first six characters of the stored Base64 text, compared
                // exactly and with case.
                if(passcode == passwordCode.Substring(0,6))
                {
                    // Example: a code stamped 10:00 and checked at 10:21 gives 10:00 < 10:01, so
                    // it is expired. The stored code is then cleared so it cannot be used again.
                    if (passwordExpirationDate < DateTime.Now.AddMinutes(-20))
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET 2FA_PasswordCode = NULL WHERE RecordNum = " + Convert.ToInt32(user_account_record_num) + ";");
                        ph_expired.Visible = true;
                        ph_accepted.Visible = false;
                        ph_usernamePass_not_match.Visible = false;
                        ph_passcode_does_not_match.Visible = false;
                        update_panel_main.Update();
                        return;
                    }

                    if (rememberThisDevice)
                    {
                        // An existing device value is reused. A new value is 8 time bytes plus 16
                        // GUID bytes, 24 bytes in all, which Base64 encodes to 32 characters.
                        if (String.IsNullOrEmpty(cookieValue))
                        {
                            // Generating a cookie value:
                            byte[] time = BitConverter.GetBytes(DateTime.Now.ToBinary());
                            byte[] key = Guid.NewGuid().ToByteArray();
                            cookieValue = Convert.ToBase64String(time.Concat(key).ToArray());
                        }

                        // The lifetime in days comes from the first row of the admin info table. A
                        // missing row or a value that is not a number throws.
                        DataTable yearlyBuildingSpecsDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TwoFactorExpirationDays FROM " + SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo + ";");
                        DateTime cookie_expiration_date = DateTime.Now.AddDays(Convert.ToDouble(yearlyBuildingSpecsDataTable.Rows[0]["TwoFactorExpirationDays"].ToString()));
                        
                        // A stored expiry overrides the fresh one, so remembering the device again
                        // does not extend its lifetime.
                        if (!String.IsNullOrEmpty(cookieExpirationDate))
                        {
                            cookie_expiration_date = Convert.ToDateTime(cookieExpirationDate);
                        }

                        HttpCookie userCookie = new HttpCookie("Office_TwoFactorAuthentication_Cookie");
                        userCookie.Value = cookieValue;
                        userCookie.Expires = cookie_expiration_date;
                        Response.SetCookie(userCookie);

                        // The cookie value and expiry are saved to the user's row. The value is
                        // escaped for the SQL text and the date is reformatted for MySQL.
                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET 2FA_CookieValue = '" + MySqlHelper.EscapeString(cookieValue) + "', 2FA_CookieExpirationDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(cookie_expiration_date.ToString()) + "' WHERE RecordNum = " + Convert.ToInt32(user_account_record_num) + ";");
                    }

                    ph_accepted.Visible = true;
                    ph_expired.Visible = false;
                    ph_usernamePass_not_match.Visible = false;
                    ph_passcode_does_not_match.Visible = false;
                    update_panel_main.Update();

                    // The year and building are read again from this request. If either is
                    // missing, the expired message is shown and login stops, although the device
                    // cookie and its row above may already be written.
                    if (!String.IsNullOrEmpty(Request["SchoolYearSelected"]) && !String.IsNullOrEmpty(Request["BuildingIndexSelected"]))
                    {
                        school_year = Request["SchoolYearSelected"].ToString();
                        building_index = Request["BuildingIndexSelected"].ToString();
                    }
                    else
                    {
                        ph_accepted.Visible = false;
                        ph_expired.Visible = true;
                        ph_usernamePass_not_match.Visible = false;
                        ph_passcode_does_not_match.Visible = false;
                        update_panel_main.Update();
                        return;
                    }

                    // Maps the building index to that building's lic_Number, which is used here
                    // only for the success log entry.
                    Int16 lic_Num = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(Convert.ToInt16(building_index)).lic_Number);

                    CurrentUserSettings currUserObj = new CurrentUserSettings();
                    // Loads settings for this record and year; they are stored in session below
                    // under currUserObject.
                    currUserObj.LoadNewUser(Convert.ToInt32(user_account_record_num), Convert.ToInt16(school_year));

                    // The year and building cookies each last one year from now.
                    HttpCookie yearCookie = new HttpCookie("Default_POS_School_Year_Cookie");
                    yearCookie.Value = school_year;
                    yearCookie.Expires = DateTime.Now.AddYears(1);
                    Response.SetCookie(yearCookie);

                    HttpCookie buildingCookie = new HttpCookie("Default_POS_Building_cookie");
                    buildingCookie.Value = building_index;
                    buildingCookie.Expires = DateTime.Now.AddYears(1);
                    Response.SetCookie(buildingCookie);

                    // buildingIndex is stored as an Int16, not as the string kept by
                    // building_index.
                    Session["buildingIndex"] = Convert.ToInt16(building_index);
                    Session["currUserObject"] = currUserObj;

                    // Log successful login
                    Log_LoginEvent(lic_Num, user_account, true, "Success");

                    // Called last because Response.Redirect ends the request, so no code after it
                    // would run.
                    SetAuthenticationCookieAndRedirect(user_account, false, user_account_record_num);
                }
                else
                {
                    // Log 2FA failed
                    Log_LoginEvent(GetBuildingNumberForLog(), UserName, false, "2FA failed");
                    // A passcode mismatch leaves the stored code in place, so the user can retry
                    // until the code expires.
                    ph_accepted.Visible = true;
                    ph_expired.Visible = false;
                    ph_usernamePass_not_match.Visible = false;
                    ph_passcode_does_not_match.Visible = true;
                    update_panel_main.Update();
                }

            }
            else
            {
                // Log failed login
                Log_LoginEvent(GetBuildingNumberForLog(), UserName, false, "Username or Password is incorrect.");

                // A wrong password keeps ph_accepted visible, unlike the unknown-user branch
                // below, which hides it.
                ph_accepted.Visible = true;
                ph_expired.Visible = false;
                ph_usernamePass_not_match.Visible = true;
                ph_passcode_does_not_match.Visible = false;
                update_panel_main.Update();
            }

        }
        else
        {
            // Log failed login
            Log_LoginEvent(GetBuildingNumberForLog(), UserName, false, "Username or Password is incorrect.");

            // An unknown user or an empty field hides ph_accepted and shows only the mismatch
            // message.
            ph_accepted.Visible = false;
            ph_expired.Visible = false;
            ph_usernamePass_not_match.Visible = true;
            ph_passcode_does_not_match.Visible = false;
            update_panel_main.Update();
        }


    }

    /// <summary>
    /// Collects the client IP and a browser label and passes them, with the outcome, to the shared
    /// login log. The leading 5 is the same value given to CheckLoginThrottle.
    /// </summary>
    private void Log_LoginEvent(short buildingNum, string UserName, bool isLoggedIn, string status)
    {
        var ipAddr = Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString());
        String browserType = "";
        // Any user agent containing the Chrome token, including browsers that embed it, is logged
        // as Chrome. Other agents use the browser capabilities name, and a missing user agent
        // counts as empty.
        if ((HttpContext.Current.Request.UserAgent ?? "").Contains("Chrome"))
        {
            browserType = "Chrome";
        }
        else
        {
            browserType = HttpContext.Current.Request.Browser.Browser.ToString();
        }

        LoginSecurity.Security.Log_LoginEvent(5, buildingNum, ipAddr, UserName, browserType, isLoggedIn, status);
    }

    /// <summary>
    /// Returns 0 when the building index is empty or not a number (an empty index makes
    /// Convert.ToInt16 throw FormatException) or when the lookup fails. This keeps the failure
    /// logging going when no building is known.
    /// </summary>
    private Int16 GetBuildingNumberForLog()
    {
        try
        {
            Int16 buildingIdx = Convert.ToInt16(building_index);
            return Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(buildingIdx).lic_Number);
        }
        catch (Exception)
        {
            return 0;
        }
    }

    /// <summary>
    /// Takes the standard forms authentication cookie, decrypts its ticket, rebuilds the ticket
    /// with the same fields plus the record number as UserData, and encrypts it again, so later
    /// requests can read the record number from the ticket. The redirect goes to the ReturnUrl from
    /// the query string, or to the configured default page.
    /// </summary>
    protected void SetAuthenticationCookieAndRedirect(string username, bool createPersistentCookie, string officeUserRecordNum)
    {
        string recordNum = officeUserRecordNum;
        HttpCookie authenticationCookie = System.Web.Security.FormsAuthentication.GetAuthCookie(username, createPersistentCookie);
        System.Web.Security.FormsAuthenticationTicket currentTicket = System.Web.Security.FormsAuthentication.Decrypt(authenticationCookie.Value);
        System.Web.Security.FormsAuthenticationTicket newTicket = new System.Web.Security.FormsAuthenticationTicket(currentTicket.Version, currentTicket.Name, currentTicket.IssueDate, currentTicket.Expiration, currentTicket.IsPersistent, recordNum);

        authenticationCookie.Value = System.Web.Security.FormsAuthentication.Encrypt(newTicket);
        Response.Cookies.Add(authenticationCookie);
        string returnUrl = System.Web.Security.FormsAuthentication.GetRedirectUrl(username, createPersistentCookie);
        Response.Redirect(returnUrl);
    }
}
