/*
 * Completes a two-factor login. On first load it takes the school year and building from the
 * request, stores them in session and can prefill the passcode; on submit it checks username,
 * password and passcode against one row of the privs table. The stored passcode value also holds
 * its send time in its first eight decoded bytes, so one column supplies both the code to match
 * and its 20-minute age limit. On success it can issue a remember-this-device cookie, loads the
 * user into session, writes default year and building cookies, logs the event and hands off to
 * forms authentication, which redirects. Four placeholders are shown or hidden together to report
 * each outcome.
 */
using System;
using System.Web;
using System.Web.UI;
using LoginSecurity;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GalmeNia;
using TelmeLio;
using PrireTiaUtilities;
using ZENRETIXMsSqlData;

public class TwoFactorAuthentication : Page
{
    /// <summary>
    /// The four placeholders (ph_accepted, ph_expired, ph_passcode_does_not_match,
    /// ph_usernamePass_not_match) are set as a group in every branch below, and then
    /// update_panel_main.Update() sends the change in the partial postback.
    /// </summary>
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected UpdatePanel update_panel_main;
    protected Panel wrapper;
    protected PlaceHolder ph_accepted;
    protected Label lbl_email_send;
    protected Label lbl_passcode;
    protected TextBox txt_passcode;
    protected Label lbl_username;
    protected TextBox txt_username;
    protected RequiredFieldValidator usernameFieldValidator;
    protected Label lbl_password;
    protected TextBox txt_password;
    protected RequiredFieldValidator passwordFieldValidator1;
    protected CheckBox cb_remember_this_device;
    protected Button btn_submit;
    protected PlaceHolder ph_expired;
    protected Label lbl_expired;
    protected LinkButton lb_return_to_login;
    protected PlaceHolder ph_passcode_does_not_match;
    protected Label lbl_passcode2;
    protected PlaceHolder ph_usernamePass_not_match;
    protected Label lbl_usernamePass_not_match;

    /// <summary>
    /// Selected school year, kept in session. A missing session entry reads as an empty string, so
    /// it must be set before the Convert.ToInt16 calls in this class run.
    /// </summary>
    public string school_year
    {
        get
        {
            string value = (string)Session["SchoolYearSelected"];
            if (value != null)
            {
                return value;
            }
            return string.Empty;
        }
        set { Session["SchoolYearSelected"] = value; }
    }

    /// <summary>
    /// Same pattern as school_year under its own session key. The text is parsed to a short
    /// wherever a building is looked up.
    /// </summary>
    public string building_index
    {
        get
        {
            string value = (string)Session["BuildingIndexSelected"];
            if (value != null)
            {
                return value;
            }
            return string.Empty;
        }
        set { Session["BuildingIndexSelected"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request sets up state. Postbacks keep what is already in session and in
        // the controls' view state.
        if (!Page.IsPostBack)
        {
            // The year and the building must both arrive in the request, which the Request indexer
            // looks for in the query string, form, cookies and server variables. If either is
            // missing, the expired view is shown with the form hidden.
            if (!string.IsNullOrEmpty(Request["SchoolYearSelected"]) && !string.IsNullOrEmpty(Request["BuildingIndexSelected"]))
            {
                school_year = Request["SchoolYearSelected"].ToString();
                building_index = Request["BuildingIndexSelected"].ToString();
                // The year is converted to a short first, so a non-numeric or out-of-range year
                // throws before any panel is set.
                Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(school_year));

                if (!string.IsNullOrEmpty(Request["Passcode"]))
                {
                    // The passcode arrives URL-safe base64 encoded. Decoding it fills the passcode
                    // box, so the user only has to type a username and password.
                    string passcode = SafeBase64UrlEncoder.DecodeBase64Url(Request["Passcode"].ToString());
                    txt_passcode.Text = passcode;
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

    protected void lb_return_to_login_Click(object sender, EventArgs e)
    {
        // Response.Redirect ends the current response here.
        Response.Redirect("~/Login.aspx");
    }

    protected void btn_submit_Click(object sender, EventArgs e)
    {
        string OfficeUserTablename = "privs";
        // The username is uppercased and the query compares it with UPPER(Username), so the match
        // ignores case. The typed text goes through StringCleaner before it is placed in the SQL
        // text.
        string UserName = txt_username.Text.ToUpper();
        string Password = txt_password.Text;
        string Passcode = txt_passcode.Text;
        bool remember_me = cb_remember_this_device.Checked;
        string Query = "SELECT RecordNum, Username , Password , EmailAddress , 2FA_PasswordCode , 2FA_CookieValue , 2FA_CookieExpirationDate FROM " + OfficeUserTablename + " WHERE UPPER(Username) = '" + Common_thread_safe.StringCleaner(UserName) + "'";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(Query);

        // Checking the password needs a matched row and a non-empty username and password. If any
        // of these fails, the final else shows the mismatch message with the form hidden.
        if (dt.Rows.Count > 0 && UserName.Length > 0 && Password.Length > 0)
        {

            // Two hashes are tried, one of the uppercased password and one of the password as
            // typed, so a stored hash of either form is accepted.
            byte[] UpperCase = Security.HashPassword(UserName, Password.ToUpper());

            byte[] MixedCase = Security.HashPassword(UserName, Password);

            // The hash bytes become a string through ASCII so they can be compared with the text
            // in the Password column. The stored value must have been produced the same way for
            // Equals to match.
            string CheckUpperCase = Encoding.ASCII.GetString(UpperCase);
            string CheckMixedCase = Encoding.ASCII.GetString(MixedCase);
            string CookieValue = dt.Rows[0]["2FA_CookieValue"].ToString();
            string PasswordCode = dt.Rows[0]["2FA_PasswordCode"].ToString();
            string CookieExpirationDate = "";
            // The stored expiry is read only when a device cookie value already exists. A cookie
            // created below therefore always gets the configured number of days.
            if (!string.IsNullOrEmpty(CookieValue))
            {
                CookieExpirationDate = dt.Rows[0]["2FA_CookieExpirationDate"].ToString();
            }
            string RetUserName = dt.Rows[0]["Username"].ToString();
            string RetPassword = dt.Rows[0]["Password"].ToString();
            string RetRecordNum = dt.Rows[0]["RecordNum"].ToString();
            if (CheckMixedCase.Equals(RetPassword) || CheckUpperCase.Equals(RetPassword)) //password is corrrect.. need to check passcode
            {
                // The stored code is base64 text. Its first eight decoded bytes are a DateTime in
                // ToBinary form, which gives the time the code was sent.
                DateTime date_time_sent = DateTime.FromBinary(BitConverter.ToInt64(Convert.FromBase64String(PasswordCode), 0));
                // The typed passcode must equal the first six characters of the stored base64
                // text. The == comparison is ordinal and case-sensitive.
                if (Passcode == PasswordCode.Substring(0, 6)) //edge validation
                {
                    // A matching code older than 20 minutes is still rejected: one sent 25 minutes
                    // ago is earlier than now minus 20 minutes. The column is then set to NULL so
                    // the same code cannot be tried again.
                    if (date_time_sent < DateTime.Now.AddMinutes(-20))
                    {
                        Query = "UPDATE " + OfficeUserTablename + " SET 2FA_PasswordCode = NULL WHERE RecordNum = " + RetRecordNum + ";";
                        DataAccess.RunNonQueryTransaction(Query);
                        ph_expired.Visible = true;
                        ph_accepted.Visible = false;
                        ph_usernamePass_not_match.Visible = false;
                        ph_passcode_does_not_match.Visible = false;
                        update_panel_main.Update();
                    }
                    else
                    {
                        if (remember_me)
                        {
                            // An existing device cookie value on the row is reused. Otherwise a
                            // new one is built from 8 bytes of the current time plus 16 GUID
                            // bytes; these 24 bytes encode to 32 base64 characters.
                            if (string.IsNullOrEmpty(CookieValue))
                            {
                                date_time_sent = DateTime.Now;
                                var cookieValue = BitConverter.GetBytes(date_time_sent.ToBinary());
                                var guidBytes = Guid.NewGuid().ToByteArray();
                                CookieValue = Convert.ToBase64String(cookieValue.Concat(guidBytes).ToArray());
                            }
                            // TwoFactorExpirationDays is read from the first admin-info row, and
                            // the new expiry starts at now plus that many days.
                            DataTable AdminInfo = DataAccess.RunSqlQuerywithDataTable("SELECT TwoFactorExpirationDays FROM " + SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo + ";");
                            DateTime new_cookie_exp_date = DateTime.Now.AddDays(Convert.ToDouble(AdminInfo.Rows[0]["TwoFactorExpirationDays"].ToString()));
                            // An expiry already stored for the existing cookie takes precedence,
                            // so verifying again does not push the remembered period further out.
                            if (!string.IsNullOrEmpty(CookieExpirationDate))
                            {
                                new_cookie_exp_date = Convert.ToDateTime(CookieExpirationDate); //this calculates the new exp date to come from the active one
                            }
                            // The browser cookie and the row receive the same value and expiry, so
                            // the two copies match.
                            HttpCookie cookie = new HttpCookie("Office_TwoFactorAuthentication_Cookie");
                            cookie.Value = CookieValue;
                            cookie.Expires = new_cookie_exp_date;
                            Response.SetCookie(cookie);
                            Query = "UPDATE " + OfficeUserTablename + " SET 2FA_CookieValue = '" + CookieValue + "', 2FA_CookieExpirationDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(new_cookie_exp_date.ToString()) + "' WHERE RecordNum = " + RetRecordNum + ";";
                            DataAccess.RunNonQueryTransaction(Query);

                        }

                        //login user and redirect
                        ph_accepted.Visible = true;
                        // The panels are reset to the accepted view before the redirect further
                        // down.
                        ph_expired.Visible = false;
                        ph_usernamePass_not_match.Visible = false;
                        ph_passcode_does_not_match.Visible = false;
                        update_panel_main.Update();
                        // The school year and building are read from the request again when both
                        // are present. Otherwise only the panels change, and the login steps below
                        // still run with whatever the session already holds.
                        if (!string.IsNullOrEmpty(Request["SchoolYearSelected"]) && !string.IsNullOrEmpty(Request["BuildingIndexSelected"]))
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
                        }

                        short buildingNum_log = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(Convert.ToInt16(building_index)).lic_Number); //need it before we assign building index to the session var
                        CurrentUserSettings myUserObject = new CurrentUserSettings();
                        myUserObject.LoadNewUser(Convert.ToInt32(RetRecordNum), Convert.ToInt16(school_year)); //loggin user in

                        // The default year cookie and building cookie both expire one year from
                        // now.
                        HttpCookie myCookie = new HttpCookie("Default_Office_School_Year_Cookie");
                        myCookie.Value = school_year;
                        myCookie.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(myCookie);
                        HttpCookie myCookie2 = new HttpCookie("Default_Office_Building_cookie");
                        myCookie2.Value = building_index;
                        myCookie2.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(myCookie2);
                        // The session's buildingIndex is stored as a short, whereas building_index
                        // keeps the same value as a string.
                        Session["buildingIndex"] = Convert.ToInt16(building_index);
                        Session["currUserObject"] = myUserObject;

                        // The success is logged before the call below, because that call ends the
                        // response.
                        Log_LoginEvent(buildingNum_log, RetUserName, true, "Success");


                        // Passing false makes the forms ticket non-persistent, and the record
                        // number is carried in the ticket's user data.
                        SetAuthenticationCookieAndRedirect(RetUserName, false, RetRecordNum);
                    }
                }
                else
                {
                    // Correct password but wrong passcode: the form stays visible and the passcode
                    // mismatch message is shown.
                    ph_accepted.Visible = true;
                    ph_expired.Visible = false;
                    ph_usernamePass_not_match.Visible = false;
                    ph_passcode_does_not_match.Visible = true;
                    update_panel_main.Update();
                }
            }
            else
            {
                // Wrong password for an existing user: the form stays visible next to the mismatch
                // message.
                ph_accepted.Visible = true;
                ph_expired.Visible = false;
                ph_usernamePass_not_match.Visible = true;
                ph_passcode_does_not_match.Visible = false;
                update_panel_main.Update();
            }
        }
        else
        {
            // No matching row, or an empty username or password: the mismatch message is shown
            // with the form hidden.
            ph_accepted.Visible = false;
            ph_expired.Visible = false;
            ph_usernamePass_not_match.Visible = true;
            ph_passcode_does_not_match.Visible = false;
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Gathers the client address, passed through StringCleaner, and a browser name for
    /// Security.Log_LoginEvent. Any user agent containing "Chrome" is logged as Chrome; any other
    /// uses the browser-capabilities name.
    /// </summary>
    private void Log_LoginEvent(short buildingNum, string UserName, bool isLoggedIn, string status)
    {
        String IP_Address = Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString());
        String Browser = HttpContext.Current.Request.UserAgent.ToString().Contains("Chrome") ? "Chrome" : HttpContext.Current.Request.Browser.Browser.ToString();
        Security.Log_LoginEvent(1, buildingNum, IP_Address, UserName, Browser, isLoggedIn, status);
    }

    /// <summary>
    /// Rebuilds the forms ticket so its UserData holds the record number. Version, name, issue
    /// date, expiration and persistence are copied from the ticket GetAuthCookie created, and the
    /// ticket is re-encrypted into that same cookie.
    /// </summary>
    protected void SetAuthenticationCookieAndRedirect(string username, bool createPersistentCookie, string officeUserRecordNum)
    {
        string includeRecordNum = officeUserRecordNum;
        HttpCookie authCookie = FormsAuthentication.GetAuthCookie(username, createPersistentCookie);
        FormsAuthenticationTicket authTicket = FormsAuthentication.Decrypt(authCookie.Value);

        FormsAuthenticationTicket newTicket = new FormsAuthenticationTicket(authTicket.Version,
                                                                            authTicket.Name,
                                                                            authTicket.IssueDate,
                                                                            authTicket.Expiration,
                                                                            authTicket.IsPersistent,
                                                                            includeRecordNum);

        authCookie.Value = FormsAuthentication.Encrypt(newTicket);

        Response.Cookies.Add(authCookie);

        // GetRedirectUrl returns the request's ReturnUrl when one is present, otherwise the
        // configured default page. Response.Redirect then ends the response.
        string redirectUrl = FormsAuthentication.GetRedirectUrl(username, createPersistentCookie);
        Response.Redirect(redirectUrl);
    }
}
