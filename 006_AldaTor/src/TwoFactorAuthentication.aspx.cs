/*
 * Completes a sign-in that needs a passcode on top of a username and password, for either a
 * teacher or a substitute. On the first request, Page_Load takes the school year, building index
 * and substitute number from the request. It keeps the year and building in Session and the rest
 * in ViewState, and it can prefill the passcode. On submit, btn_submit_Click throttles the
 * attempt, loads the user's row and checks the password, then the passcode and its age, and can
 * remember the device with a cookie that is also stored in that row. LoginFinal then copies the
 * row into Session, sets the year and building cookies, logs success and issues the forms ticket
 * with a redirect.
 */
using System;
using System.Linq;
using System.Text;
using Telerik.Web.UI;
using System.Data;
using System.Web;

using TelmeLio;
using BririVio;
using GalmeNia;
using System.Web.Security;
using SQLGeneration;

public partial class TwoFactorAuthentication : System.Web.UI.Page
{
    /// <summary>
    /// Only the first GET reads the request; postbacks keep the state stored here, which
    /// btn_submit_Click depends on. Request[...] searches the query string, form, cookies and
    /// server variables.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack == false)
        {
            // All three values must be present, or the page shows the expired panel and stores
            // nothing. A SubstituteNumber of 0 later selects the teacher path.
            if (!string.IsNullOrEmpty(Request["SchoolYearSelected"]) && !string.IsNullOrEmpty(Request["BuildingIndexSelected"]) && !string.IsNullOrEmpty(Request["SubstituteNumber"]))
            {
                pSchoolYear = Request["SchoolYearSelected"].ToString();
                pBuildingIndex = Request["BuildingIndexSelected"].ToString();
                pSubstituteNumber = Convert.ToInt32(Request["SubstituteNumber"]);

                // The building index from the request is turned into the building's lic_Number,
                // which later picks the per-building SysInfo_AdminInfo table and is passed to the
                // login log.
                Int16 i = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(Convert.ToInt16(pBuildingIndex)).lic_Number);
                pBuildingNumber = i;

                // Sets the session school specs for the chosen year before any year-based table
                // names are built.
                Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(pSchoolYear));
                if (!string.IsNullOrEmpty(Request["Passcode"]))
                {
                    // A passcode in the request arrives base64url-encoded and is decoded straight
                    // into the textbox, so the user only needs to type the username and password.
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

            // The controls sit inside update_panel_main, so the panel is refreshed explicitly
            // after the visibility changes.
            update_panel_main.Update();
        }
    }
    /// <summary>
    /// Kept in Session rather than ViewState, so the selected year outlives this page and reaches
    /// the pages after login. Reads as an empty string when unset.
    /// </summary>
    public string pSchoolYear
    {
        get
        {
            object val = Session["SchoolYearSelected"];
            if (val != null)
            {
                return (string)val;
            }
            else { return string.Empty; }
        }
        set
        {
            Session["SchoolYearSelected"] = value;
        }
    }

    /// <summary>
    /// The building index as received from the request, held in Session like pSchoolYear.
    /// LoginFinal copies it to Session["buildingIndex"] and to the building cookie.
    /// </summary>
    public string pBuildingIndex
    {
        get
        {
            object val = Session["BuildingIndexSelected"];
            if (val != null)
            {
                return (string)val;
            }
            else { return string.Empty; }
        }
        set
        {
            Session["BuildingIndexSelected"] = value;
        }
    }

    /// <summary>
    /// Lower-cased username typed by the user until a successful login replaces it with the stored
    /// UserName. It feeds the throttle check, the login log and the forms ticket name.
    /// </summary>
    public string pUserName
    {
        get
        {
            object val = ViewState["pUserName"];
            if (val != null)
            {
                return (string)val;
            }
            else { return string.Empty; }
        }
        set
        {
            ViewState["pUserName"] = value;
        }
    }

    /// <summary>
    /// Unboxing from ViewState throws if Page_Load never stored a value, for example when it took
    /// the expired branch and the user then submitted.
    /// </summary>
    public Int16 pBuildingNumber
    {
        get { return (Int16)ViewState["pBuildingNumber"]; }
        set { ViewState["pBuildingNumber"] = value; }
    }

    /// <summary>
    /// 0 selects the teacher path; any other value selects the substitute path. The same unboxing
    /// rule as pBuildingNumber applies.
    /// </summary>
    public int pSubstituteNumber
    {
        get { return (int)ViewState["pSubstituteNumber"]; }
        set { ViewState["pSubstituteNumber"] = value; }
    }

    /// <summary>
    /// Leaves this page without touching Session or ViewState.
    /// </summary>
    protected void lb_return_to_login_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Login.aspx");
    }

    /// <summary>
    /// Runs the checks in a fixed order: throttle, then the user row and password, then the
    /// passcode value, then the passcode age. The first failing step sets the panels, logs the
    /// attempt and returns.
    /// </summary>
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        #region declarations
        // Year-specific table names are built from the school year set in Page_Load.
        string tableName_sysinfo_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tableName_sysinfo_substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
        string tableName_sysinfo_substitutes_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");
        string tableName_gradebook_teacherpreferences = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        // The per-building admin table supplies the Google Classroom flag in the teacher query.
        // The building-0 table below supplies the time zone.
        string tableName_sysinfo_admininfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pBuildingNumber);
        string tableName_Static_Terms = "Static_Terms";
        int buildNum = 0;
        string tableName_sysinfo_admininfo_000 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", buildNum);
        // Only row 0 is read, so the building-0 admin table must hold at least one row.
        DataTable dtTimeZone = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + tableName_sysinfo_admininfo_000 + ";");
        string TimeZoneID = dtTimeZone.Rows[0]["TimeZoneValue"].ToString();
        // The TimeZoneText column is the one later passed to FindSystemTimeZoneById, so it must
        // hold an id Windows recognises.
        string TimeZoneValue = dtTimeZone.Rows[0]["TimeZoneText"].ToString();
        // The username is upper-cased to match the UPPER(UserName) comparison in both queries,
        // while pUserName keeps a lower-cased copy for throttling and logging.
        string username = txt_username.Text.ToUpper();
        string password = txt_password.Text;// STANDARD NON-HASHED PASSWORD
        string passcode = txt_passcode.Text;
        bool rememberComputer = cb_remember_this_device.Checked;
        pUserName = txt_username.Text.ToLower();
        string dbRowUserName;
        // The throttle check runs before any credential query, so a blocked client or username
        // never reaches the database lookups. Its message is shown as returned.
        var throttle = LoginSecurity.Security.CheckLoginThrottle(2, Request.UserHostAddress, pUserName);
        if (!throttle.Allowed)
        {
            Log_LoginEvent(false, "Throttled");

            ph_accepted.Visible = true;
            ph_expired.Visible = false;
            ph_usernamePass_not_match.Visible = false;
            ph_passcode_does_not_match.Visible = false;
            lbl_signInMessage.Text = throttle.Message;
            ph_signInMessage.Visible = true;

            update_panel_main.Update();
            return;
        }
        // The password is encrypted under both the teacher and the substitute key up front. The
        // queries compare against the stored TeacherPassword in this encrypted form, never against
        // the plain text.
        string passwordHashed = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.AESID_Teacher));
        string passwordHashedSub = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.AESID_Substitute));
        #endregion declarations

        #region TEACHER vs SUBSTITUTE: BUILD sqlQuery & GET dataTable
        string sqlQuery;
        // The teacher query returns constant zeros for the substitute columns, so LoginFinal can
        // read one column set for both kinds of user.
        if (pSubstituteNumber == 0)//TEACHER
        {
            // When the default term is TermCode 1 the description becomes 'Year'; otherwise it
            // comes from the term table. The Google Classroom flag comes from the building's admin
            // row.
            sqlQuery = "SELECT "
                + "t.TeacherNumber "
                + ", t.Teacher "
                + ", t.UserName "
                + ", t.TeacherPassword "
                + ", t.Email "
                + ", p.DefaultTermCode "
                + ", p.DefaultCAETermCode "
                + ", CASE WHEN x.TermCode=1 THEN 'Year' ELSE x.TermCodeDescLong END AS DefaultTermCodeDesc "
                + ", p.ViewAllOrOne "
                + ", p.SortAssignColumns "
                + ", p.SortNewestOldest "
                + ", p.IsGiveBigScoreWarning "
                + ", p.IsShowScoresAssignmentSummary "
                + ", p.IsRoundToCutoffs "
                + ", p.IsCalcUsesLetterGrades "
                + ", p.IsIncludeExamsInCourseMenus "
                + ", p.IsAllowMultipleAssessmentSetDatesPerTerm "
                + ", p.IsPrPrintScores "
                + ", p.IsPrPrintGrade "
                + ", p.IsShowStudentPhotos "
                + ", (SELECT IsAllowTeacherZENRETIXGoogleClassConnect FROM " + tableName_sysinfo_admininfo + ") AS IsAllowTeacherZENRETIXGoogleClassConnect "
                + ", p.CBGResultDisplay "
                + ", p.CBGSortAssessmentName "
                + ", p.CBGSortNewestOldest "
                + ", 0 AS SubstituteNumber "
                + ", 0 AS IsGradebookAccess "
                + ", 0 AS IsAttendanceAccess "
                + ", t.2FA_PasswordCode "
                + ", t.2FA_CookieValue "
                + ", t.2FA_CookieExpirationDate "
                + "FROM " + tableName_sysinfo_teachers + " t "
                + "JOIN " + tableName_gradebook_teacherpreferences + " p "
                + "ON t.TeacherNumber = p.TeacherNumber "
                + "JOIN " + tableName_Static_Terms + " x "
                + "ON x.TermCode = p.DefaultTermCode "
                + "WHERE UPPER(t.UserName) = '" + Common_thread_safe.StringCleaner(username) + "' "
                + "AND t.TeacherPassword = '" + passwordHashed + "';";
        }
        else //SUBSTITUTE
        {
            // The substitute is joined to the teacher assignments and then to the assigned
            // teacher's name, email and preferences. A substitute can therefore yield one row per
            // assignment.
            sqlQuery = "SELECT "
                + "s.SubstituteNumber "
                + ", s.UserName "
                + ", s.TeacherPassword "
                + ", DATE_FORMAT(st.StartDate, '%c/%e/%Y %l:%i %p') AS StartDate "
                + ", DATE_FORMAT(st.EndDate, '%c/%e/%Y %l:%i %p') AS EndDate "
                + ", st.IsGradebookAccess "
                + ", st.IsAttendanceAccess "
                + ", st.TeacherNumber "
                + ", t.Teacher "
                + ", t.Email "
                + ", p.DefaultTermCode "
                + ", p.DefaultCAETermCode "
                + ", CASE WHEN x.TermCode=1 THEN 'Year' ELSE x.TermCodeDescLong END AS DefaultTermCodeDesc "
                + ", p.ViewAllOrOne "
                + ", p.SortAssignColumns "
                + ", p.SortNewestOldest "
                + ", p.IsGiveBigScoreWarning "
                + ", p.IsShowScoresAssignmentSummary "
                + ", p.IsRoundToCutoffs "
                + ", p.IsCalcUsesLetterGrades "
                + ", p.IsIncludeExamsInCourseMenus "
                + ", p.IsAllowMultipleAssessmentSetDatesPerTerm "
                + ", p.IsPrPrintScores "
                + ", p.IsPrPrintGrade "
                + ", p.IsShowStudentPhotos "
                + ", FALSE AS IsAllowTeacherZENRETIXGoogleClassConnect "
                + ", p.CBGResultDisplay "
                + ", p.CBGSortAssessmentName "
                + ", p.CBGSortNewestOldest "
                + ", s.2FA_PasswordCode "
                + ", s.2FA_CookieValue "
                + ", s.2FA_CookieExpirationDate "
                + "FROM " + tableName_sysinfo_substitutes + " s "
                + "JOIN " + tableName_sysinfo_substitutes_teachers + " st "
                + "ON s.SubstituteNumber = st.SubstituteNumber "
                + "JOIN " + tableName_sysinfo_teachers + " t "
                + "ON st.TeacherNumber = t.TeacherNumber "
                + "JOIN " + tableName_gradebook_teacherpreferences + " p "
                + "ON st.TeacherNumber = p.TeacherNumber "
                + "JOIN " + tableName_Static_Terms + " x "
                + "ON x.TermCode = p.DefaultTermCode "
                + "WHERE UPPER(s.UserName) = '" + Common_thread_safe.StringCleaner(username) + "' "
                + "AND s.TeacherPassword = '" + passwordHashedSub + "';";
            // From here on passwordHashed holds the substitute-key value, so the comparison with
            // the row's TeacherPassword further down uses the right key.
            passwordHashed = passwordHashedSub;
        }
        // For teachers, the result of this query is used as it is.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        if (pSubstituteNumber != 0)
        {
            DataView dv = dt.DefaultView;
            // The current server time is converted into the school's time zone before comparing it
            // with the assignment window.
            DateTime localTime = TimeZoneInfo.ConvertTime(System.DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(TimeZoneValue));
            string st_localTime = localTime.ToString();
            // Keeps only assignments whose start and end bracket the local time and that grant
            // gradebook access, attendance access or both. The # marks are DataView date literals
            // built from the culture's DateTime text.
            string filter = "StartDate <= #" + st_localTime + "# AND EndDate >= #" + st_localTime + "# AND (IsGradebookAccess = 1 OR IsAttendanceAccess = 1)";
            dv.RowFilter = filter;
            // The column list leaves out StartDate and EndDate, and it names every column the
            // login block and LoginFinal read.
            dt = Common_thread_safe.SelectDistinct(dv.ToTable(), new string[] { "SubstituteNumber", "UserName", "TeacherPassword", "IsGradebookAccess", "IsAttendanceAccess", "Teacher", "TeacherNumber", "Email", "DefaultTermCode", "DefaultCAETermCode", "DefaultTermCodeDesc", "ViewAllOrOne", "SortAssignColumns", "SortNewestOldest", "IsGiveBigScoreWarning", "IsShowScoresAssignmentSummary", "IsRoundToCutoffs", "IsCalcUsesLetterGrades", "IsIncludeExamsInCourseMenus", "IsAllowMultipleAssessmentSetDatesPerTerm", "IsPrPrintScores", "IsPrPrintGrade", "IsShowStudentPhotos", "IsAllowTeacherZENRETIXGoogleClassConnect", "CBGResultDisplay", "CBGSortAssessmentName", "CBGSortNewestOldest", "2FA_PasswordCode", "2FA_CookieValue", "2FA_CookieExpirationDate" });
        }
        #endregion TEACHER vs SUBSTITUTE: BUILD sqlQuery & GET dataTable

        #region LogIn
        // The username and password are checked for content only after the query. When several
        // rows remain, row 0 decides the login.
        if (dt.Rows.Count > 0 && username.Length > 0 && password.Length > 0)
        {
            string cookieValue = dt.Rows[0]["2FA_CookieValue"].ToString();
            string passcodePasswordCode = dt.Rows[0]["2FA_PasswordCode"].ToString();
            string cookieExpirationDate = "";
            // The stored expiration date is read only when a remembered-device value exists, so a
            // new cookie gets a fresh expiry instead.
            if (!string.IsNullOrEmpty(cookieValue))
            {
                cookieExpirationDate = dt.Rows[0]["2FA_CookieExpirationDate"].ToString();
            }
            dbRowUserName = dt.Rows[0]["UserName"].ToString();
            string dbRowPassword = dt.Rows[0]["TeacherPassword"].ToString();
            int teacherNumber = Convert.ToInt32(dt.Rows[0]["TeacherNumber"]);
            string teacherName = dt.Rows[0]["Teacher"].ToString();
            int substituteNumber = Convert.ToInt32(dt.Rows[0]["SubstituteNumber"]);
            // This repeats the password match against the returned row, using whichever key
            // matched the path above.
            if (passwordHashed == dbRowPassword)
            {
                // The stored code is expected to be base64 whose first eight decoded bytes are a
                // DateTime binary for when it was created. Its first six characters are the
                // passcode the user must type.
                DateTime codeGeneratedTime = DateTime.FromBinary(BitConverter.ToInt64(Convert.FromBase64String(passcodePasswordCode), 0));
                if (passcode == passcodePasswordCode.Substring(0,6))
                {
                    // A passcode expires 20 minutes after creation. For example, a code created at
                    // 10:00 and checked at 10:21 gives 10:00 < 10:01, so it is expired.
                    if (codeGeneratedTime < DateTime.Now.AddMinutes(-20))
                    {
                        string sqlUpdatePasscode = "";
                        if (pSubstituteNumber == 0)
                        {
                            // Clearing the stored code after expiry means the same code can never
                            // be accepted later.
                            sqlUpdatePasscode = "UPDATE " + tableName_sysinfo_teachers + " SET 2FA_PasswordCode = NULL WHERE TeacherNumber = " + teacherNumber.ToString() + ";";
                        }
                        else
                        {
                            sqlUpdatePasscode = "UPDATE " + tableName_sysinfo_substitutes + " SET 2FA_PasswordCode = NULL WHERE SubstituteNumber = " + substituteNumber.ToString() + ";";
                        }
                        DataAccess.RunNonQueryTransaction(sqlUpdatePasscode);

                        //LOGIN PAGE PASSCODE EXPIRED
                        ph_expired.Visible = true;
                        ph_accepted.Visible = false;
                        ph_usernamePass_not_match.Visible = false;
                        ph_passcode_does_not_match.Visible = false;
                        ph_signInMessage.Visible = false;
                        update_panel_main.Update();

                        return;
                    }
                    else
                    {
                        #region 2FA Cookie Creation
                        // With "remember this device" checked, an existing cookie value is reused.
                        // Otherwise a new one is made from 8 time bytes plus 16 GUID bytes, which
                        // is 24 bytes and encodes to 32 base64 characters.
                        if (rememberComputer)
                        {
                            if (string.IsNullOrEmpty(cookieValue))
                            {
                                byte[] currentTime = System.BitConverter.GetBytes(System.DateTime.Now.ToBinary());
                                byte[] key = System.Guid.NewGuid().ToByteArray();
                                cookieValue = Convert.ToBase64String(currentTime.Concat(key).ToArray());
                            }

                            // The default lifetime is TwoFactorExpirationDaysTeacher days from
                            // now; for example, 30 gives now plus 30 days. A stored expiry date
                            // overrides it, so reusing a cookie never extends its life.
                            DataTable dt_max2FAExpDays = DataAccess.RunSqlQuerywithDataTable("SELECT TwoFactorExpirationDaysTeacher FROM " + SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo + ";");
                            DateTime cookieExpirationDays = DateTime.Now.AddDays(Convert.ToDouble(dt_max2FAExpDays.Rows[0]["TwoFactorExpirationDaysTeacher"].ToString()));
                            if (!string.IsNullOrEmpty(cookieExpirationDate)) //Use the cookie Database expiration date for re-creating the cookie
                            {
                                cookieExpirationDays = Convert.ToDateTime(cookieExpirationDate);
                            }
                            HttpCookie cookie = new HttpCookie("Gradebook_TwoFactorAuthentication_Cookie");
                            cookie.Value = cookieValue;
                            cookie.Expires = cookieExpirationDays;
                            // The cookie goes out on this response, before the database row is
                            // updated to match it.
                            Response.SetCookie(cookie);

                            //Update their Teacher/Substitute Database
                            string dta_update_2FA_CookieValue = "";
                            if (pSubstituteNumber == 0)
                            {
                                // Storing the value and expiry in the user's row lets a later
                                // request compare the browser cookie against the database.
                                dta_update_2FA_CookieValue = "UPDATE " + tableName_sysinfo_teachers + " SET 2FA_CookieValue = '" + cookieValue + "' , 2FA_CookieExpirationDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(cookieExpirationDays.ToString())  + "' WHERE TeacherNumber = " + teacherNumber.ToString() + ";";
                            }
                            else
                            {
                                dta_update_2FA_CookieValue = "UPDATE " + tableName_sysinfo_substitutes + " SET 2FA_CookieValue = '" + cookieValue + "' , 2FA_CookieExpirationDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(cookieExpirationDays.ToString()) + "' WHERE SubstituteNumber = " + substituteNumber.ToString() + ";";
                            }
                            DataAccess.RunNonQueryTransaction(dta_update_2FA_CookieValue);
                        }
                        #endregion 2FA Cookie Creation

                        ph_accepted.Visible = true;
                        ph_expired.Visible = false;
                        ph_usernamePass_not_match.Visible = false;
                        ph_passcode_does_not_match.Visible = false;
                        ph_signInMessage.Visible = false;
                        update_panel_main.Update();
                        // Query values are re-read on this postback to refresh the Session copies.
                        // If they are missing, the expired panel is shown, yet execution still
                        // continues to LoginFinal below.
                        if (!string.IsNullOrEmpty(Request["SchoolYearSelected"]) && !string.IsNullOrEmpty(Request["BuildingIndexSelected"]))
                        {
                            pSchoolYear = Request["SchoolYearSelected"].ToString();
                            pBuildingIndex = Request["BuildingIndexSelected"].ToString();
                        }
                        else
                        {
                            ph_accepted.Visible = false;
                            ph_expired.Visible = true;
                            ph_usernamePass_not_match.Visible = false;
                            ph_passcode_does_not_match.Visible = false;
                            ph_signInMessage.Visible = false;
                            update_panel_main.Update();
                        }

                        // From here the stored username, in its database casing, replaces the
                        // typed one for the ticket and the success log.
                        pUserName = dbRowUserName;
                        LoginFinal(dt);
                    }
                }
                else
                {
                    // On a wrong passcode the password stays filled in, but the passcode box is
                    // cleared and focused for another try.
                    Log_LoginEvent(false, "2FA failed");

                    ph_accepted.Visible = true;
                    ph_expired.Visible = false;
                    ph_usernamePass_not_match.Visible = false;
                    ph_passcode_does_not_match.Visible = true;
                    ph_signInMessage.Visible = false;
                    txt_passcode.Text = "";
                    txt_passcode.Focus();
                    update_panel_main.Update();
                    return;
                }
            }
            else
            {
                // Reached when the returned row's password differs from the encrypted input. The
                // password box is cleared and focused.
                Log_LoginEvent(false, "Username or Password is incorrect.");

                ph_accepted.Visible = true;
                ph_expired.Visible = false;
                ph_usernamePass_not_match.Visible = true;
                ph_passcode_does_not_match.Visible = false;
                ph_signInMessage.Visible = false;
                txt_password.Text = "";
                txt_password.Focus();
                update_panel_main.Update();
                return;
            }
        }
        else
        {
            // For a substitute, an empty result can mean bad credentials or no assignment active
            // right now. The log records the credential message while the screen shows the
            // assignment message, and the panel is not refreshed here.
            if (pSubstituteNumber != 0)
            {
                string error_msg_substitute = "Username or Password is incorrect.";
                Log_LoginEvent(false, error_msg_substitute);

                lbl_signInMessage.Text = "Substitute does not have teacher assignment.";
                ph_signInMessage.Visible = true;
                return;
            }
            else
            {
                // A teacher with no matching row gets the same display as a password mismatch.
                Log_LoginEvent(false, "Username or Password is incorrect.");

                ph_accepted.Visible = true;
                ph_expired.Visible = false;
                ph_usernamePass_not_match.Visible = true;
                ph_passcode_does_not_match.Visible = false;
                ph_signInMessage.Visible = false;
                txt_password.Text = "";
                txt_password.Focus();
                update_panel_main.Update();
            }
        }
        #endregion LogIn
    }

    /// <summary>
    /// Writes one login-log entry with the client IP passed through StringCleaner and the browser
    /// name. The same leading 2 is passed as in the throttle check.
    /// </summary>
    private void Log_LoginEvent(bool isLoggedIn, string status)
    {
        string IP = Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString());
        // Any user agent containing "Chrome" is logged as Chrome. Others use the browser name from
        // ASP.NET's browser capabilities.
        string Browser = (HttpContext.Current.Request.UserAgent ?? "").Contains("Chrome") ? "Chrome" : HttpContext.Current.Request.Browser.Browser.ToString();
        LoginSecurity.Security.Log_LoginEvent(2, pBuildingNumber, IP, pUserName, Browser, isLoggedIn, status);
    }

    /// <summary>
    /// Issues a forms-authentication ticket whose UserData marks the user. For example, a
    /// substitute for teacher 42 gets "SUB42" and the teacher gets "42".
    /// </summary>
    protected void SetAuthenticationCookieAndRedirect(bool createPersistentCookie, string teacherNumber, bool isSubstitute)
    {
        string userName = pUserName;
        string userData = (isSubstitute ? "SUB" : "") + teacherNumber;
        // The standard cookie is created, decrypted, rebuilt with the same version, name, dates
        // and persistence plus the custom UserData, then encrypted back into the cookie.
        HttpCookie cookie = FormsAuthentication.GetAuthCookie(userName, createPersistentCookie);
        FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(cookie.Value);
        FormsAuthenticationTicket newTicket = new FormsAuthenticationTicket(ticket.Version,
                                                                            ticket.Name,
                                                                            ticket.IssueDate,
                                                                            ticket.Expiration,
                                                                            ticket.IsPersistent,
                                                                            userData);
        cookie.Value = FormsAuthentication.Encrypt(newTicket);
        Response.Cookies.Add(cookie);

        // Redirects to the ReturnUrl if one exists, otherwise to the forms default URL.
        // Response.Redirect ends the current response here.
        string redirectUrl = FormsAuthentication.GetRedirectUrl(userName, createPersistentCookie);
        Response.Redirect(redirectUrl);
    }

    /// <summary>
    /// Reads the single chosen row from btn_submit_Click into Session, sets the year and building
    /// cookies, logs success and hands off to the ticket and redirect. Every column read here
    /// exists in both the teacher and the substitute result.
    /// </summary>
    protected void LoginFinal(DataTable dt)
    {
        #region Declarations
        //Get CBGAssessmentAreaTerminology & CBGFormativeAssessmentTerminology from SysInfo_AdminInfo
        string tableName_sysinfo_admininfo_000 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // The assessment terminology comes from row 0 of the building-0 admin table, not from the
        // user's row.
        DataTable dt_cbgTerminology = DataAccess.RunSqlQuerywithDataTable("SELECT CBGAssessmentAreaTerminology, CBGFormativeAssessmentTerminology FROM " + tableName_sysinfo_admininfo_000 + ";");
        string cbgAssessmentAreaTerminology = dt_cbgTerminology.Rows[0]["CBGAssessmentAreaTerminology"].ToString();
        string cbgFormativeAssessmentTerminology = dt_cbgTerminology.Rows[0]["CBGFormativeAssessmentTerminology"].ToString();

        //Teacher Data
        string teacherName = dt.Rows[0]["Teacher"].ToString();
        string teacherEmail = dt.Rows[0]["Email"].ToString();
        int teacherNumber = Convert.ToInt32(dt.Rows[0]["TeacherNumber"]);
        int defaultTermCode = Convert.ToInt32(dt.Rows[0]["DefaultTermCode"]);
        int defaultCAETermCode = Convert.ToInt32(dt.Rows[0]["DefaultCAETermCode"]);
        string defaultTermCodeDesc = dt.Rows[0]["DefaultTermCodeDesc"].ToString();
        string teacherUserName = dt.Rows[0]["UserName"].ToString();
        // Several preferences are renamed on the way into Session, for example ViewAllOrOne
        // becomes IsViewOneStudent and SortAssignColumns becomes IsSortByCategory. Pages reading
        // Session must use the new keys.
        bool teacherPreference_ViewAllOrOne = Convert.ToBoolean(dt.Rows[0]["ViewAllOrOne"]);
        bool teacherPreference_SortAssignColumns = Convert.ToBoolean(dt.Rows[0]["SortAssignColumns"]);
        bool teacherPreference_SortNewestOldest = Convert.ToBoolean(dt.Rows[0]["SortNewestOldest"]);
        bool teacherPreference_IsGiveBigScoreWarning = Convert.ToBoolean(dt.Rows[0]["IsGiveBigScoreWarning"]);
        bool teacherPreference_IsRoundToCutoffs = Convert.ToBoolean(dt.Rows[0]["IsRoundToCutoffs"]);
        bool teacherPreference_IsCalcUsesLetterGrades = Convert.ToBoolean(dt.Rows[0]["IsCalcUsesLetterGrades"]);
        bool teacherPreference_IsIncludeExamsInCourseMenus = Convert.ToBoolean(dt.Rows[0]["IsIncludeExamsInCourseMenus"]);
        bool teacherPreference_IsShowStudentPhotos = Convert.ToBoolean(dt.Rows[0]["IsShowStudentPhotos"]);
        bool teacherPreference_IsShowScoresAssignmentSummary = Convert.ToBoolean(dt.Rows[0]["IsShowScoresAssignmentSummary"]);
        int teacherPreference_CBGResultDisplay = Convert.ToInt32(dt.Rows[0]["CBGResultDisplay"]);
        bool teacherPreference_CBGSortAssessmentName = Convert.ToBoolean(dt.Rows[0]["CBGSortAssessmentName"]);
        bool teacherPreference_CBGSortNewestOldest = Convert.ToBoolean(dt.Rows[0]["CBGSortNewestOldest"]);
        bool teacherPreference_IsAllowMultipleAssessmentSetDatesPerTerm = Convert.ToBoolean(dt.Rows[0]["IsAllowMultipleAssessmentSetDatesPerTerm"]);
        //Substitute Data
        int SubstituteNumber = Convert.ToInt32(dt.Rows[0]["SubstituteNumber"]);
        // For teachers these flags are the constant 0 from the query, so both are false.
        bool IsGradebookAccess = Convert.ToBoolean(dt.Rows[0]["IsGradebookAccess"]);
        bool IsAttendanceAccess = Convert.ToBoolean(dt.Rows[0]["IsAttendanceAccess"]);
        //ZENRETIX Google Classroom
        bool IsAllowTeacherZENRETIXGoogleClassConnect = Convert.ToBoolean(dt.Rows[0]["IsAllowTeacherZENRETIXGoogleClassConnect"]);
        #endregion Declarations

        #region Set Session Variables
        // These Session values are set before the redirect, so the pages after login find them
        // already in place.
        Session["buildingIndex"] = pBuildingIndex;
        Session["TeacherName"] = teacherName.Trim();
        Session["TeacherNumber"] = teacherNumber;
        Session["TeacherEmail"] = teacherEmail;
        Session["DefaultTermCode"] = defaultTermCode;
        Session["DefaultCAETermCode"] = defaultCAETermCode;
        Session["DefaultTermCodeDesc"] = defaultTermCodeDesc;
        Session["IsRoundToDetermineGrades"] = teacherPreference_IsRoundToCutoffs;
        Session["IsCalcUsingLetterGrades"] = teacherPreference_IsCalcUsesLetterGrades;
        Session["IsIncludeExamsInCourseMenus"] = teacherPreference_IsIncludeExamsInCourseMenus;
        Session["IsAllowMultipleAssessmentSetDatesPerTerm"] = teacherPreference_IsAllowMultipleAssessmentSetDatesPerTerm;
        Session["ShowStudentPhotos"] = teacherPreference_IsShowStudentPhotos;
        Session["TeacherUserName"] = teacherUserName;
        Session["IsShowScoresAssignmentSummary"] = teacherPreference_IsShowScoresAssignmentSummary;
        Session["IsAllowTeacherZENRETIXGoogleClassConnect"] = IsAllowTeacherZENRETIXGoogleClassConnect;
        Session["CBGResultDisplay"] = teacherPreference_CBGResultDisplay;
        Session["IsCBGSortAssessmentName"] = teacherPreference_CBGSortAssessmentName;
        Session["IsCBGSortNewestOldest"] = teacherPreference_CBGSortNewestOldest;
        Session["CBGAssessmentAreaTerminology"] = cbgAssessmentAreaTerminology;
        Session["CBGFormativeAssessmentTerminology"] = cbgFormativeAssessmentTerminology;
        Session["IsViewOneStudent"] = teacherPreference_ViewAllOrOne;
        Session["IsSortByCategory"] = teacherPreference_SortAssignColumns;
        Session["IsSortNewestOldest"] = teacherPreference_SortNewestOldest;
        Session["IsGiveBigScoreWarning"] = teacherPreference_IsGiveBigScoreWarning;
        Session["IsViewOneAssignment"] = false;
        Session["SubstituteNumber"] = SubstituteNumber;
        Session["IsSubstituteGradebookAccess"] = IsGradebookAccess;
        Session["IsSubstituteAttendanceAccess"] = IsAttendanceAccess;
        Session["CourseNumberSection"] = ""; // Must set this in case of no change in index_defaultpage.. then it's null later
        // Only table 1 of the returned data set is kept, stored in Session under
        // dt_student_output.
        DataSet ds_output = AldaTor.Gradebook.ExecuteOfficeToTeacher(teacherNumber);
        DataTable dt_student = ds_output.Tables[1];
        Session["dt_student_output"] = dt_student;
        #endregion Set Session Variables

        #region Set Cookies
        //Set Year
        System.Web.HttpCookie cookie_year = new System.Web.HttpCookie("Default_Gradebook_School_Year_Cookie");
        // Remembers the chosen school year for a year. The building cookie below does the same for
        // the building index.
        cookie_year.Value = pSchoolYear;
        cookie_year.Expires = System.DateTime.Now.AddYears(1);
        Response.SetCookie(cookie_year);
        //Set Building
        HttpCookie cookie_building = new HttpCookie("Default_Gradebook_Building_cookie");
        cookie_building.Value = pBuildingIndex;
        cookie_building.Expires = System.DateTime.Now.AddYears(1);
        Response.SetCookie(cookie_building);
        #endregion Set Cookies

        // Success is logged before the redirect, because the redirect ends the response.
        Log_LoginEvent(true, "Success");

        // The ticket is never persistent. A row with a SubstituteNumber above zero gets the "SUB"
        // prefix in its UserData.
        SetAuthenticationCookieAndRedirect(false, teacherNumber.ToString(), (SubstituteNumber > 0));
    }
}
