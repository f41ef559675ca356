/*
 * Runs the student sign-in page. On the first request, Page_Load styles the inputs for desktop or
 * mobile, fills the school-year dropdown and picks its default, sets session specs for that year,
 * and loads password-rule hints and the district's change-password option. Login_Click and
 * btn_ChangePassword_Click follow the same chain: check the login throttle, encrypt the typed
 * password, find one contact row by upper-cased username and encrypted password, and load the
 * student row. Each then loads building flags into session, writes the school-year cookie, logs
 * the event, and issues a forms ticket carrying StuRefNum before redirecting. The ddl_schoolyear
 * selection drives Lic_Specs and the cookie, and both paths share Session["OnlineStudentDT"].
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using System.Web.Security;
using System.Security.Cryptography;
using System.Net.Security;
using System.Web.Configuration;
using Telerik.Web.Security;
using AjaxControlToolkit;
using System.Drawing;
using PrireTia;
using TelmeLio;                
using ZENRETIXNotifications;     
using ZENRETIXRenewals;          
using LoginSecurity;
using GalmeNia;

public partial class Login : System.Web.UI.Page
{
    private const bool USE_SECURITY = true;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // First-request setup only; on a postback the else branch just rebuilds the session specs
        // if they are missing.
        if (!IsPostBack)
        {
            if (!PrireTia.Common.DetermineMobile())
            {
                // set the style for the login controls based on desktop browser
                txt_username.Attributes.Add("class", "login_input");
                // Applied only in the desktop branch; the mobile branch sets styles but no maximum
                // length.
                this.txt_username.MaxLength = 51;
                txt_password.Attributes.Add("class", "login_input");
            }
            else
            {
                // set the style for the login controls based on mobile
                HtmlMeta viewmeta = new HtmlMeta();
                viewmeta.Name = "viewport";
                viewmeta.Content = "width=device-width, initial-scale=1.0, maximum-scale=1.0, user-scalable=0";
                // Adding to Header needs the page head to be a server control, otherwise Header is
                // null.
                this.Header.Controls.Add(viewmeta);

                this.wrapper.Attributes.Add("Style", "background-image: url('./images/LoginMobile.jpg');background-repeat: no-repeat;background-position: center center;");

                txt_username.Attributes.Add("class", "mlogin_input");
                txt_password.Attributes.Add("class", "mlogin_input");
                LoginTable.Attributes.Add("Style", "width:330px");
            }

            //populate school year dropdown
            int thisyear = 0;

            // School years start in July. In March 2025 the month is below 7, so thisyear is 2024
            // (the 2024-2025 year); in September 2025 it is 2025.
            if (System.DateTime.Now.Date.Month < 7) //add back 1 year when < July
                thisyear = System.DateTime.Now.Date.Year - 1;
            else
                thisyear = System.DateTime.Now.Date.Year;

            bool yeardefaulted = false;

            // Only 2024 through 2027 are offered, and only those with data; for 2024 the item text
            // is "2024-2025" and the value is "2024".
            for (int i = 2024; i <= 2027; i++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)) == true)
                {
                    ddl_schoolyear.Items.Add(new ListItem(i + "-" + (i + 1), i.ToString()));
                    // yeardefaulted stays false when the current school year has no data, so the
                    // default falls back below.
                    if (thisyear == i)
                        yeardefaulted = true;
                }
            }

            // Fallback picks the last added item, which is the latest year that has data.
            if (yeardefaulted == true)
                ddl_schoolyear.SelectedValue = Convert.ToString(thisyear);
            else
                ddl_schoolyear.SelectedIndex = ddl_schoolyear.Items.Count - 1;

            // Added 07/07/23 to set dropdown year from cookie
            if (Request.Cookies["Default_Student_School_Year_Cookie"] != null)
                ddl_schoolyear.SelectedValue = Request.Cookies["Default_Student_School_Year_Cookie"].Value;

            // The selected year is colored here and again in ChangeSchoolYearDropdownColor below,
            // which also styles each item.
            ddl_schoolyear.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(ddl_schoolyear.SelectedValue)));

            // set the session specs for the default school year
            Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
            // Runs after SetSessionSchoolSpecsForYear, so session specs and dropdown color reflect
            // the same final selection, including a cookie override.
            ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));

            txt_username.Focus();

            // Both read settings from the database on each first load; they fill the
            // change-password hints and decide whether the change-password checkbox is shown.
            LoadAppSecuritySettings();
            GetDistrictSettings();

            // Application["BuildDate"] must be set before this page loads, since ToString is
            // called on it directly.
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";
        }
        else
        {
            // A postback can arrive in a new session, so the specs are rebuilt from the year
            // posted in the dropdown.
            if (Session["Specs"] == null)
                Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
        }
    }


    /// <summary>
    /// Reads the change-password permission from the building-0 AdminInfo table and shows or hides
    /// cb_change_password to match. Rows[0] requires that table to hold at least one row, and only
    /// the first row is used.
    /// </summary>
    protected void GetDistrictSettings()
    {
        string LicCustomer_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        string sqlCmdText = "SELECT IsAllowStudentChangePassword FROM " + LicCustomer_tablename + ";";
        // Convert.ToBoolean accepts the column's numeric or boolean value; a missing row throws
        // before the checkbox is touched.
        bool isAllowStudChangePassword = Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable(sqlCmdText).Rows[0]["IsAllowStudentChangePassword"]);
        if (isAllowStudChangePassword)
        {
            cb_change_password.Visible = true;
        }
        else
        {
            cb_change_password.Visible = false;
        }
    }

    #region Login Security Functions

    /// <summary>
    /// Copies the student app's password minimums into hidden fields the browser receives, then
    /// builds one hint label per rule. For example, length 8, lowercase 1 and all others 0 gives
    /// "Minimum 8 characters in length" and "- 1 Lowercase Characters", hides the other three
    /// labels and shows the extra-characters label.
    /// </summary>
    protected void LoadAppSecuritySettings()
    {
        AppSecuritySettings settings = Security.LoadAppSecuritySettings((int)AppSecuritySettings.SecurityAppIDFor.Student);
        hdn_MinPasswordLength.Value = settings.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = settings.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = settings.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = settings.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = settings.MinUpperCaseCharacters.ToString();

        bool isEnglish = true;
        if (isEnglish)
        {
            lbl_change_passwordLengthMessage.Text = "&#9679 Minimum " + settings.MinPasswordLength.ToString() + " characters in length";
        }
        else
        {
            lbl_change_passwordLengthMessage.Text = "&#9679 Mínimo " + settings.MinPasswordLength.ToString() + " caracteres de largo";
        }
        // Becomes true when any one character-class minimum is above zero; it controls only the
        // shared extra-characters label.
        bool doesRequireExtraChars = false;
        if (settings.MinLowerCaseCharacters > 0)
        {
            if (isEnglish)
            {
                lbl_change_passwordLowerMessage.Text = "- " + settings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            }
            else
            {
                lbl_change_passwordLowerMessage.Text = "- " + settings.MinLowerCaseCharacters.ToString() + " caracteres en minúscula";
            }
            doesRequireExtraChars = true;
        }
        else
        {
            lbl_change_passwordLowerMessage.Visible = false;
        }
        if (settings.MinUpperCaseCharacters > 0)
        {
            if (isEnglish)
            {
                lbl_change_passwordUpperMessage.Text = "- " + settings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            }
            else
            {
                lbl_change_passwordUpperMessage.Text = "- " + settings.MinUpperCaseCharacters.ToString() + " caracteres en mayúsculas";
            }
            doesRequireExtraChars = true;
        }
        else
        {
            lbl_change_passwordUpperMessage.Visible = false;
        }
        if (settings.MinNumericCharacters > 0)
        {
            if (isEnglish)
            {
                lbl_change_passwordNumbersMessage.Text = "- " + settings.MinNumericCharacters.ToString() + " Numeric Characters";
            }
            else
            {
                lbl_change_passwordNumbersMessage.Text = "- " + settings.MinNumericCharacters.ToString() + " caracteres numéricos";
            }
            doesRequireExtraChars = true;
        }
        else
        {
            lbl_change_passwordNumbersMessage.Visible = false;
        }
        if (settings.MinSymbolCharacters > 0)
        {
            if (isEnglish)
            {
                lbl_change_passwordSymbolMessage.Text = "- " + settings.MinSymbolCharacters.ToString() + " Symbol Characters";
            }
            else
            {
                lbl_change_passwordSymbolMessage.Text = "- " + settings.MinSymbolCharacters.ToString() + " personajes de simbolos";
            }
            doesRequireExtraChars = true;
        }
        else
        {
            lbl_change_passwordSymbolMessage.Visible = false;
        }

        // The extra-characters label introduces the per-class lines, so it is hidden when every
        // class minimum is zero.
        if (doesRequireExtraChars)
        {
            lbl_change_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_change_passwordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Signs a student in, optionally setting a new password first. A successful login needs
    /// exactly one contact row for the upper-cased username and encrypted password, a matching
    /// student row, and a typed password whose stored form is not a case-only variant and which
    /// meets current strength rules. Failures set lbl_status and log the attempt with building 0.
    /// </summary>
    protected void Login_Click(object sender, System.EventArgs e)
    {
        // Student rows come from a year-specific table, while the contact table holding usernames
        // and passwords has one fixed name.
        string AStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string AStuContactsTable = "StuContactRefOther";
        // The username is upper-cased to match UPPER(`Username`) in the query, so usernames match
        // regardless of case; the password keeps its case.
        string username = txt_username.Text.ToUpper();
        string password = txt_password.Text;
        string stuRefNumStr;

        // Account security
        LoginThrottleResult loginCheck = Security.CheckLoginThrottle((int)AppSecuritySettings.SecurityAppIDFor.Student, Request.UserHostAddress, username);
        // The throttle is checked before any database work; a blocked attempt is logged as
        // "Throttled" and its message shown.
        if (!loginCheck.Allowed)
        {
            Log_LoginEvent(0, username, false, "Throttled");
            lbl_status.Text = loginCheck.Message;
            return;
        }

        string formPassword = "";
        // An empty password stays empty instead of being encrypted; the row check below rejects an
        // empty password anyway.
        if (password != "")
        {
            // The query compares ciphertexts, so a row is found only when EcryptPassword yields
            // the stored value for the typed text.
            formPassword = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.Online));
        }

        try
        {
            var cmd = new MySqlCommand("SELECT StuRefNum, UserName, StudentPassword FROM " + AStuContactsTable + " WHERE UPPER(`Username`) = @userName AND `StudentPassword` = @password;");
            cmd.Parameters.AddWithValue("@userName", username);
            cmd.Parameters.AddWithValue("@password", formPassword);
            var student_dt = DataAccess.RunQueryCommandwithDataTable(cmd);
            // Exactly one row is required, so duplicate usernames with the same stored password
            // fail just like no match.
            if (student_dt.Rows.Count == 1 && username.Length > 0 && password.Length > 0)
            {
                stuRefNumStr = student_dt.Rows[0]["StuRefNum"].ToString();
                string compareDBPass = student_dt.Rows[0]["StudentPassword"].ToString();
                // Both the exact and the case-insensitive comparison pass here; exact-case
                // matching is checked later through TempAllowInsensitive.
                if (compareDBPass.Equals(formPassword) || compareDBPass.Equals(formPassword, StringComparison.OrdinalIgnoreCase))
                {
                    // The student must have non-empty first and last names and IncludeInAttendance
                    // = 1. StuRefNum 123 in building 4 gives StuRefBuilding "123-4", and FullName
                    // takes the form "Last, First Middle" with a trailing "*" when IsMember is not
                    // 1.
                    MySqlCommand studentCombined_cmd = new MySqlCommand("SELECT CAST(s.StuRefNum AS SIGNED ) AS StuRefNum  , s.DbBuildingNumber , CONCAT(CAST(s.StuRefNum AS CHAR), '-', CAST(s.DbBuildingNumber AS CHAR)) AS StuRefBuilding, (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , s.Grade FROM " + AStudentsTable + " s WHERE s.LastName <> '' AND s.FirstName <> '' AND s.IncludeInAttendance = 1 AND s.StuRefNum = @stuRefNum ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                    studentCombined_cmd.Parameters.AddWithValue("@stuRefNum", stuRefNumStr);
                    DataTable student_combined_dt = DataAccess.RunQueryCommandwithDataTable(studentCombined_cmd);
                    // A contact login with no qualifying student row gives the no-access message
                    // instead of signing in.
                    if (student_combined_dt.Rows.Count > 0)
                    {
                        // Stored before the checks below, so the table stays in session even when
                        // a later check returns early.
                        Session["OnlineStudentDT"] = student_combined_dt;

                        // Check if changed
                        if (cb_change_password.Checked)
                        {
                            // The new password is trimmed before validation and encryption, but
                            // the login password above is used as typed.
                            string newPassword = txt_NewPassText.Text.Trim();
                            string formPasswordNew = "";
                            if (newPassword != "")
                            {
                                formPasswordNew = AESEncryption.EcryptPassword(newPassword, Convert.ToInt16(AESEncryption.AppAESIDs.Online));
                            }

                            // Strength is checked on the plain new password; if it fails, nothing
                            // is written and the login stops here.
                            if (Security.ValidatePassword(newPassword, (int)AppSecuritySettings.SecurityAppIDFor.Student))
                            {
                                MySqlCommand updatePassword_cmd = new MySqlCommand("UPDATE `" + AStuContactsTable + "` SET `StudentPassword` = @password WHERE (`StuRefNum` = @stuRefNum);");
                                updatePassword_cmd.Parameters.AddWithValue("@password", formPasswordNew);
                                updatePassword_cmd.Parameters.AddWithValue("@stuRefNum", stuRefNumStr);
                                // After the update the login goes on, but the checks below still
                                // use the old typed password and its stored ciphertext.
                                DataAccess.SendMySQLCommand(updatePassword_cmd);
                            }
                            else
                            {
                                lbl_status.Text = "Password does not meet recommended strength.";
                                return;
                            }
                        }

                        // this code block ensures there is no login success if a account is set to require a password change but this hasn't been completed.
                        if (TempAllowInsensitive(compareDBPass, formPassword) || Security.ValidatePassword(password, (int)AppSecuritySettings.SecurityAppIDFor.Student) == false)
                        {
                            // Reached when the stored and typed ciphertexts differ only in letter
                            // case after the cutoff date, or when the typed password fails the
                            // current strength rules; either way no ticket is issued.
                            lbl_status.Text = "Username or Password is incorrect." + "<br>" + "Password does not meet recommended strength.";
                            return;
                        }
                        // Session feature flags come from the building of the student who signed
                        // in.
                        LoadAdminInfo(student_combined_dt.Rows[0]["DbBuildingNumber"].ToString());

                        // Added 07/07/23 to set cookie for dropdown
                        HttpCookie cookieSchoolYear = new HttpCookie("Default_Student_School_Year_Cookie");
                        // The cookie keeps the chosen school year for one year, and Page_Load uses
                        // it as the dropdown default.
                        cookieSchoolYear.Value = ddl_schoolyear.SelectedValue;
                        cookieSchoolYear.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(cookieSchoolYear);

                        // The student's building number is logged on success; failures log
                        // building 0.
                        short loginBuildingNum = Convert.ToInt16(student_combined_dt.Rows[0]["DbBuildingNumber"]);
                        Log_LoginEvent(loginBuildingNum, username, true, "Success");
                        // Response.Redirect ends the request with a ThreadAbortException. The
                        // catch below writes its message to the console before the runtime raises
                        // it again.
                        SetAuthenticationCookieAndRedirect(username, false, stuRefNumStr);
                    }
                    else
                    {
                        lbl_status.Text = "You currently have no access. Please check with an office administrator.";
                        Log_LoginEvent(0, username, false, lbl_status.Text);
                    }
                }
                else
                {
                    lbl_status.Text = "Username or Password is incorrect.";
                    Log_LoginEvent(0, username, false, lbl_status.Text);
                }
            }
            else
            {
                lbl_status.Text = "Username or Password is incorrect.";
                Log_LoginEvent(0, username, false, lbl_status.Text);
            }
        }
        catch (Exception ex)
        {
            // Other errors are only written to the console; the status label is not set, so the
            // page comes back with no message.
            System.Console.WriteLine(ex.Message.ToString());
        }

    }

    /// <summary>
    /// Opens the change-password panel. It shows the username field, copies the selected year into
    /// a hidden field, and queues the ShowChangePassRequired script for when the page loads. It
    /// then clears the checkbox and refreshes the update panel.
    /// </summary>
    protected void cb_change_password_CheckedChanged(object sender, System.EventArgs e)
    {
        lbl_changeUsername.Visible = true;
        txt_changeUserName.Attributes.Add("style", "disply:block");
        hdn_schoolYear.Value = ddl_schoolyear.SelectedValue;

        // show script here to force u/n and p change, then update panel.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "RequirePasswordChangeScript", "ShowChangePassRequired();", true);
        lbl_passwordMessage1.Visible = false;
        // The checkbox is cleared here, so the next postback sees it unchecked.
        cb_change_password.Checked = false;
        this.update_panel_require_Password.Update();
    }

    /// <summary>
    /// Sets the control's background to the selected year's color, then gives each item an inline
    /// background style for years 2009 through 2028. Items outside that range get no style.
    /// </summary>
    protected void ChangeSchoolYearDropdownColor(Int16 school_year)
    {
        ddl_schoolyear.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(school_year));

        // ListItem attributes are not kept in view state, so the item colors appear only on
        // requests where this method runs.
        foreach (ListItem item in ddl_schoolyear.Items)
        {
            // Every item value is a four-digit year written by Page_Load, so the conversion to
            // Int16 does not overflow.
            Int16 cur_year = Convert.ToInt16(item.Value);
            switch (cur_year)
            {
                case 2009:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2010:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2011:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2012:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2013:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2014:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2015:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2016:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2017:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2018:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2019:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2020:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2021:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2022:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2023:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2024:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2025:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2026:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2027:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
                case 2028:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(cur_year));
                    break;
            }
        }
    }

    /// <summary>
    /// Maps a school year to a hex color string that ColorTranslator.FromHtml and inline CSS both
    /// accept. The ten colors repeat every ten years, so 2024 returns the same color as 2014. Any
    /// year outside 2009 through 2028 returns white.
    /// </summary>
    protected string GetYearColor(Int16 school_year)
    {
        switch (school_year)
        {
            case 2009:
                return "#FFFF00";
                break;
            case 2010:
                return "#FAAFBA";
                break;
            case 2011:
                return "#348017";
                break;
            case 2012:
                return "#D4A017";
                break;
            case 2013:
                return "#FF6347";
                break;
            case 2014:
                return "#BA55D3";
                break;
            case 2015:
                return "#00FFFF";
                break;
            case 2016:
                return "#E9967A";
                break;
            case 2017:
                return "#4EEE94";
                break;
            case 2018:
                return "#EC7E1A";
                break;
            case 2019:
                return "#FFFF00";
                break;
            case 2020:
                return "#FAAFBA";
                break;
            case 2021:
                return "#348017";
                break;
            case 2022:
                return "#D4A017";
                break;
            case 2023:
                return "#FF6347";
                break;
            case 2024:
                return "#BA55D3";
                break;
            case 2025:
                return "#00FFFF";
                break;
            case 2026:
                return "#E9967A";
                break;
            case 2027:
                return "#4EEE94";
                break;
            case 2028:
                return "#EC7E1A";
                break;
            default:
                return "#FFFFFF";
        }
    }

    /// <summary>
    /// Changing the year resets session specs and colors only; the year cookie is written only
    /// after a successful sign-in.
    /// </summary>
    protected void ddl_schoolyear_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // set the session specs for the year specified
        Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));
        ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));
    }

    /// <summary>
    /// Reads the building's AdminInfo row and copies its feature switches into session as booleans.
    /// Only the first row is used; with no rows, nothing is set and earlier session values stay.
    /// </summary>
    protected void LoadAdminInfo(string building_number)
    {
        string AdminInfo_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", Convert.ToInt32(building_number));
        DataTable AdminInfo_dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsStudentAttendanceCheck , IsStudentLunchCheck , IsStudentReportCardCheck , IsStudentHighStandardsCheck , IsStudentProgressReportsCheck , IsStudentLessonPlanCheck , IsScheduleCheck , IsStudentBusInfoCheck , IsStudentDisciplineCheck , IsStudentCreditDetailCheck , IsStudentTestScoresCheck , IsStudentTranscriptsCheck , IsStudentSBReportCardsCheck , IsAllowTeachersFlexSchedules , IsStudentAllowClassRankCheck FROM " + AdminInfo_tablename + ";");

        if (AdminInfo_dt.Rows.Count > 0)
        {
            Session["IsStudentAttendanceCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentAttendanceCheck"]);
            Session["IsStudentLunchCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentLunchCheck"]);
            Session["IsStudentReportCardCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentReportCardCheck"]);
            Session["IsStudentHighStandardsCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentHighStandardsCheck"]);
            Session["IsStudentProgressReportsCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentProgressReportsCheck"]);
            Session["IsStudentLessonPlanCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentLessonPlanCheck"]);
            Session["IsScheduleCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsScheduleCheck"]);
            // Convert.ToInt16 on a missing session value gives 0, which is below 2016, so the
            // schedule flag is then forced true as well.
            if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) < 2016)
                Session["IsScheduleCheck"] = Convert.ToBoolean(true);
            Session["IsStudentBusInfoCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentBusInfoCheck"]);
            Session["IsStudentDisciplineCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentDisciplineCheck"]);
            Session["IsStudentCreditDetailCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentCreditDetailCheck"]);
            Session["IsStudentTestScoresCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentTestScoresCheck"]);
            Session["IsStudentTranscriptsCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentTranscriptsCheck"]);
            Session["IsStudentAllowClassRankCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentAllowClassRankCheck"]);
            Session["IsStudentSBReportCardsCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsStudentSBReportCardsCheck"]);
            // The session key differs from the column it comes from: IsFlexScheduleCheck holds
            // IsAllowTeachersFlexSchedules.
            Session["IsFlexScheduleCheck"] = Convert.ToBoolean(AdminInfo_dt.Rows[0]["IsAllowTeachersFlexSchedules"]);
        }
    }

    /// <summary>
    /// Issues the forms-authentication cookie with the student's StuRefNum in the ticket's user
    /// data, then redirects.
    /// </summary>
    protected void SetAuthenticationCookieAndRedirect(string username, bool createPersistentCookie, string stuRefNumStr)
    {
        // Create our own authentication cookie() so that we can embed our UserID in the cookie and access it later on (otherwise we can't access it because the standard cookie is encrypted an d signed so we can't add anything to it).

        string USER_ID_FIELD = stuRefNumStr;

        //Get authentication cookie
        // Create an authentication ticket
        HttpCookie authCookie = FormsAuthentication.GetAuthCookie(username, createPersistentCookie);
        // The standard cookie is decrypted so its ticket fields can be copied into a new ticket.
        FormsAuthenticationTicket ticketOrig = FormsAuthentication.Decrypt(authCookie.Value);
        // Version, name, issue date, expiration and persistence are copied unchanged; only the
        // user data changes, to the StuRefNum string.
        FormsAuthenticationTicket ticketNew = new FormsAuthenticationTicket(ticketOrig.Version, ticketOrig.Name, ticketOrig.IssueDate, ticketOrig.Expiration, ticketOrig.IsPersistent, USER_ID_FIELD);

        // Encrypt and update the cookie
        authCookie.Value = FormsAuthentication.Encrypt(ticketNew);
        // The re-encrypted value goes back into the cookie from GetAuthCookie, which keeps that
        // cookie's name, path and expiry.
        Response.Cookies.Add(authCookie);


        //Redirect to default page
        string redirectUrl;
        // GetRedirectUrl returns the ReturnUrl from the query string if present, else the
        // configured default page; Redirect then ends the request.
        redirectUrl = FormsAuthentication.GetRedirectUrl(username, createPersistentCookie);
        Response.Redirect(redirectUrl);
    }


    /// <summary>
    /// Sends one login attempt to the shared security log for the student app, with building
    /// number, cleaned client IP, username, browser name and status text.
    /// </summary>
    private void Log_LoginEvent(short buildingNum, string UserName, Boolean isLoggedIn, string status)
    {
        string IpAddress = Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString());
        string Browser;
        // Any user agent containing "Chrome" is logged as Chrome, and that includes other browsers
        // whose agent strings have that token; a missing agent becomes an empty string and falls
        // through to the browser capability name.
        if (Convert.ToString(HttpContext.Current.Request.UserAgent).Contains("Chrome")) Browser = "Chrome";
        else Browser = HttpContext.Current.Request.Browser.Browser.ToString();

        Security.Log_LoginEvent((int)AppSecuritySettings.SecurityAppIDFor.Student, buildingNum, IpAddress, UserName, Browser, isLoggedIn, status);
    }

    /// <summary>
    /// Changes a password from the change-password panel, then signs in. It uses the same throttle,
    /// lookup and student query as Login_Click. It then decrypts the stored password to compare it
    /// with the typed old password and writes the new password whenever it passes the strength
    /// rules. There is no case-only or old-password strength check.
    /// </summary>
    protected void btn_ChangePassword_Click(object sender, System.EventArgs e)
    {
        string AStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string AStuContactsTable = "StuContactRefOther";
        // The username comes from the panel's own field, not from the main login box.
        string username = txt_changeUserName.Text.ToUpper();
        string password = txt_Orig_Pass.Text;
        string stuRefNumStr;

        // Account security
        LoginThrottleResult loginCheck = Security.CheckLoginThrottle((int)AppSecuritySettings.SecurityAppIDFor.Student, Request.UserHostAddress, username);
        if (!loginCheck.Allowed)
        {
            Log_LoginEvent(0, username, false, "Throttled");
            lbl_newstatus.Text = loginCheck.Message;
            return;
        }

        string formPassword = "";
        if (password != "")
        {
            formPassword = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.Online));
        }

        try
        {
            MySqlCommand cmdAStuContacts = new MySqlCommand("SELECT StuRefNum, UserName, StudentPassword FROM " + AStuContactsTable + " WHERE UPPER(`Username`) = @userName AND `StudentPassword` = @password;");
            cmdAStuContacts.Parameters.AddWithValue("@userName", username);
            cmdAStuContacts.Parameters.AddWithValue("@password", formPassword);
            var student_dt = DataAccess.RunQueryCommandwithDataTable(cmdAStuContacts);

            if (student_dt.Rows.Count == 1 && username.Length > 0 && password.Length > 0)
            {
                stuRefNumStr = student_dt.Rows[0]["StuRefNum"].ToString();
                string compareDBPass = student_dt.Rows[0]["StudentPassword"].ToString();
                string DecryptedCompareDBPass = "";
                if (compareDBPass != "")
                {
                    // An empty stored password stays empty, so it cannot match, because the row
                    // check above requires a non-empty old password.
                    DecryptedCompareDBPass = AESEncryption.DecryptPassword(compareDBPass, Convert.ToInt16(AESEncryption.AppAESIDs.Online));
                }

                // The decrypted stored password matches the typed one either exactly or ignoring
                // case.
                if (DecryptedCompareDBPass.Equals(password) || DecryptedCompareDBPass.Equals(password, StringComparison.OrdinalIgnoreCase))
                {
                    MySqlCommand studentCombined_cmd = new MySqlCommand("SELECT CAST(s.StuRefNum AS SIGNED ) AS StuRefNum  , s.DbBuildingNumber , CONCAT(CAST(s.StuRefNum AS CHAR), '-', CAST(s.DbBuildingNumber AS CHAR)) AS StuRefBuilding, (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , s.Grade FROM " + AStudentsTable + " s WHERE s.LastName <> '' AND s.FirstName <> '' AND s.IncludeInAttendance = 1 AND s.StuRefNum = @stuRefNum ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                    studentCombined_cmd.Parameters.AddWithValue("@stuRefNum", stuRefNumStr);
                    DataTable student_combined_dt = DataAccess.RunQueryCommandwithDataTable(studentCombined_cmd);
                    if (student_combined_dt.Rows.Count > 0)
                    {

                        Session["OnlineStudentDT"] = student_combined_dt;

                        // The new password is read from the panel's field and trimmed.
                        string newPassword = txt_NewPassText1.Text.Trim();
                        string formPasswordNew = "";
                        if (newPassword != "")
                        {
                            formPasswordNew = AESEncryption.EcryptPassword(newPassword, Convert.ToInt16(AESEncryption.AppAESIDs.Online));
                        }

                        // A weak new password returns with a message after OnlineStudentDT is
                        // already in session; nothing is written to the database.
                        if (Security.ValidatePassword(newPassword, (int)AppSecuritySettings.SecurityAppIDFor.Student))
                        {
                            MySqlCommand updatePassword_cmd = new MySqlCommand("UPDATE `" + AStuContactsTable + "` SET `StudentPassword` = @password WHERE (`StuRefNum` = @stuRefNum);");
                            updatePassword_cmd.Parameters.AddWithValue("@password", formPasswordNew);
                            updatePassword_cmd.Parameters.AddWithValue("@stuRefNum", stuRefNumStr);
                            DataAccess.SendMySQLCommand(updatePassword_cmd);
                        }
                        else
                        {
                            lbl_newstatus.Text = "Password does not meet recommended strength.";
                            return;
                        }
                        // From here on the steps match a successful Login_Click: building flags,
                        // school-year cookie, log entry and ticket redirect.
                        LoadAdminInfo(student_combined_dt.Rows[0]["DbBuildingNumber"].ToString());

                        // cookie for dropdown
                        HttpCookie cookieSchoolYear = new HttpCookie("Default_Student_School_Year_Cookie");
                        cookieSchoolYear.Value = ddl_schoolyear.SelectedValue;
                        cookieSchoolYear.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(cookieSchoolYear);

                        short loginBuildingNum = Convert.ToInt16(student_combined_dt.Rows[0]["DbBuildingNumber"]);
                        Log_LoginEvent(loginBuildingNum, username, true, "Success");
                        SetAuthenticationCookieAndRedirect(username, false, stuRefNumStr);
                    }
                    else
                    {
                        lbl_newstatus.Text = "You currently have no access. Please check with an office administrator.";
                        Log_LoginEvent(0, username, false, lbl_newstatus.Text);
                    }
                }
                else
                {
                    lbl_newstatus.Text = "Username or Password is incorrect.";
                    Log_LoginEvent(0, username, false, lbl_newstatus.Text);
                }
            }
            else
            {
                lbl_newstatus.Text = "Username or Password is incorrect.";
                Log_LoginEvent(0, username, false, lbl_newstatus.Text);
            }
        }
        catch (Exception ex)
        {
            // As in Login_Click, the redirect's ThreadAbortException and any other error reach
            // this catch and are written only to the console.
            System.Console.WriteLine(ex.Message.ToString());
        }
    }

    /// <summary>
    /// Returns true only when today is on or after a fixed cutoff date and the two strings differ
    /// exactly but are equal ignoring case. For example, "AbC" against "abc" gives true, while
    /// identical or fully different strings give false; before the cutoff it always returns false.
    /// The date literal is parsed with the current thread culture.
    /// </summary>
    protected bool TempAllowInsensitive(string comparePass, string form_password)
    {
        DateTime dt = System.Convert.ToDateTime("07/01/2019");
        if (System.DateTime.Today >= dt.Date)
        {
            if (!comparePass.Equals(form_password) && comparePass.Equals(form_password, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }
        return false;
    }

    #endregion
}
