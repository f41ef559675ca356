/*
 * Signs in three kinds of users (office staff, teachers or substitutes, and parents) against MySQL
 * tables chosen by school year and building. On first load, Page_Load computes the current school
 * year, loads that year's building specs into session, fills the building list and restores the
 * last building from session or a cookie. If there is no data for the year, the form is hidden.
 * Login_Click checks a throttle and calls the check method for the chosen login type. On success
 * it writes cookies, logs the event and issues a forms-authentication ticket before redirecting.
 * Check methods report failures through lbl_status.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using MySql.Data.MySqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GalmeNia;
using TelmeLio;
using BririVio;
using SchoolYears_thread_safe;
using Lic_Specs_thread_safe;
using SqlTableDefinitions;

public partial class Login : System.Web.UI.Page
{
    private const bool USE_SECURITY = true;

    /// <summary>
    /// Builds the page on the first request. On postbacks it only restores the session state that
    /// the other handlers depend on. Control events such as Login_Click run after this method, so
    /// the session specs must already be set when they call Lic_Specs.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            Int16 ap_school_year = 0;

            // The school year starts in August, so a date in months 1 to 7 belongs to the year
            // that began in the previous calendar year. For example, month 3 of year N gives N-1,
            // shown as "N-1-N", while month 9 of year N gives N.
            if (DateTime.Now.Date.Month < 8)
            {
                ap_school_year = (Int16)(DateTime.Now.Date.Year - 1);
            }
            else
            {
                ap_school_year = (Int16)(DateTime.Now.Date.Year);
            }

            bool dataForSchoolYear = false;

            // Only the computed current year is offered. If the database has no data for it, the
            // dropdown stays empty and the else branch hides the login form.
            if (SqlGenericFunctions.DoesSchoolYearDataExist((Int16)Convert.ToInt16(ap_school_year)))
            {
                ddl_schoolyear.Items.Add(new ListItem(ap_school_year.ToString() + "-" + (ap_school_year + 1).ToString(), ap_school_year.ToString()));
                dataForSchoolYear = true;
            }

            if (dataForSchoolYear)
            {
                ddl_schoolyear.SelectedValue = Convert.ToString(ap_school_year);
                // With a single year offered, the dropdown is locked so the user cannot move to a
                // year whose data was not checked.
                ddl_schoolyear.Enabled = false;
                
                // Set Text Box Colors based on school year selected
                //
                ddl_schoolyear.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(ddl_schoolyear.SelectedValue)));

                // Loads the specs for the selected year into session. The building count and
                // building specs read below come from Lic_Specs after this call, so it must run
                // before the loop.
                Lic_Specs.SetSessionSchoolSpecsForYear((int)Convert.ToInt16(ddl_schoolyear.SelectedValue));

                ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));

                // The session value is unboxed straight to Int16, so it must have been stored as
                // an Int16. A null or differently typed value throws here.
                Int16 numOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

                // Dropdown item positions match the Lic_Specs building indexes, which is why
                // SelectedIndex is later passed to GetABuildingSpecsByIndex.
                for (Int16 loopBuilding = 0; loopBuilding < numOfBuildings; loopBuilding++)
                {
                    ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(loopBuilding).lic_Name);
                }

                // A stored index at or past the building count, for example one left from a year
                // with more buildings, is replaced by 1 before it is applied to the dropdown.
                if (Convert.ToInt16(Session["buildingIndex"]) >= numOfBuildings)
                {
                    Session["buildingIndex"] = 1;
                }

                // The session index is applied first. If the building cookie exists, it overrides
                // that choice and the result is written back to session.
                ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);

                // Look for Cookies
                if (Request.Cookies["Default_Event_GATE_Building_cookie"] != null)
                {
                    // The cookie holds the dropdown index that Login_Click saved after a
                    // successful login. An index at or beyond the building count falls back to 1,
                    // and a non-numeric value makes Convert.ToInt16 throw.
                    if (Convert.ToInt16(Request.Cookies["Default_Event_GATE_Building_cookie"].Value) >= numOfBuildings)
                    {
                        ddl_buildings.SelectedIndex = 1;
                    }
                    else
                    {
                        ddl_buildings.SelectedIndex = Convert.ToInt16(Request.Cookies["Default_Event_GATE_Building_cookie"].Value);
                    }

                    Session["buildingIndex"] = (Int16)ddl_buildings.SelectedIndex;
                }

                // Shows the client number of the chosen building. The year and building dropdown
                // handlers refresh it the same way.
                lbl_clientNum.Text = "Client #: " + Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum.ToString();

                txt_username.Focus();

                // Fills the hidden fields and rule messages used by the change-password dialog. It
                // is only reached when the year has data.
                LoadAppSecuritySettings();
            }
            else
            {
                // Every label and input of the login form is hidden with CSS, so no login can be
                // attempted for a year without data. Only the status message explains why.
                lbl_schoolyear.Style.Add("display", "none");

                ddl_schoolyear.Style.Add("display", "none");
                
                lbl_school.Style.Add("display", "none");

                ddl_buildings.Style.Add("display", "none");

                lbl_username.Style.Add("display", "none");

                txt_username.Style.Add("display", "none");

                lbl_password.Style.Add("display", "none");

                txt_password.Style.Add("display", "none");

                cb_change_password.Style.Add("display", "none");

                Login_Button1.Style.Add("display", "none");

                lbl_status.Text = "This database has not been moved up to the current school year " + ap_school_year.ToString() + "-" + (ap_school_year + 1).ToString() + ".";
            }

            // Runs whether or not the year has data. Application["BuildDate"] must be set, or
            // ToString on null throws.
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";

            return;
        }
        else
        {
            // A postback with no specs in session reloads them from the year still posted in the
            // dropdown and takes the building index from the dropdown. This way Login_Click and
            // the dropdown handlers still find Lic_Specs data.
            if (Session["Specs"] == null)
            {
                Lic_Specs.SetSessionSchoolSpecsForYear((int)Convert.ToInt16(ddl_schoolyear.SelectedValue));
                
                Session["buildingIndex"] = (Int16)ddl_buildings.SelectedIndex;
            }
        }
}

    /// <summary>
    /// Reads the password rules for application id 1 and copies each minimum into a hidden field
    /// for the client-side checker. It then builds one message line per rule. A rule with a minimum
    /// of zero has its line hidden: MinLowerCaseCharacters of 2 gives "- 2 Lowercase Characters",
    /// while 0 hides that label.
    /// </summary>
    protected void LoadAppSecuritySettings()
    {
        // Get the Base App Security
        LoginSecurity.AppSecuritySettings appSettings = LoginSecurity.Security.LoadAppSecuritySettings(1);

        // Set Hidden Variables
        hdn_MinPasswordLength.Value = appSettings.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = appSettings.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = appSettings.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = appSettings.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = appSettings.MinUpperCaseCharacters.ToString();

        // Password Checker Modal Strings
        lbl_change_passwordLengthMessage.Text = "&#9679" + " Minimum " + appSettings.MinPasswordLength.ToString() + " characters in length";

        if (appSettings.MinLowerCaseCharacters > 0)
        {
            lbl_change_passwordLowerMessage.Text = "- " + appSettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
        }
        else
        {
            lbl_change_passwordLowerMessage.Visible = false;
        }

        if (appSettings.MinUpperCaseCharacters > 0)
        {
            lbl_change_passwordUpperMessage.Text = "- " + appSettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
        }
        else
        {
            lbl_change_passwordUpperMessage.Visible = false;
        }

        if (appSettings.MinNumericCharacters > 0)
        {
            lbl_change_passwordNumbersMessage.Text = "- " + appSettings.MinNumericCharacters.ToString() + " Numeric Characters";
        }
        else
        {
            lbl_change_passwordNumbersMessage.Visible = false;
        }

        if (appSettings.MinSymbolCharacters > 0)
        {
            lbl_change_passwordSymbolMessage.Text = "- " + appSettings.MinSymbolCharacters.ToString() + " Symbol Characters";
        }
        else
        {
            lbl_change_passwordSymbolMessage.Visible = false;
        }

        // Check to see if we need the extra message for more than just length
        if (appSettings.MinLowerCaseCharacters > 0 || appSettings.MinUpperCaseCharacters > 0 || appSettings.MinNumericCharacters > 0 || appSettings.MinSymbolCharacters > 0)
        {
            // The extra message is shown only when at least one character-class minimum is above
            // zero. A length-only policy hides it.
            lbl_change_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_change_passwordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Sets the closed dropdown's back color for the given year, then gives each list item an
    /// inline background color for its own year. Only item values from 2009 through 2028 get a
    /// style; other years are left unstyled. Every item value must parse as Int16.
    /// </summary>
    protected void ChangeSchoolYearDropdownColor(Int16 school_year)
    {
        // Set Text Box Colors based on school year selected
        //
        ddl_schoolyear.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(school_year));
        
        foreach (ListItem item in ddl_schoolyear.Items)
        {
            Int16 listitem_school_year;

            // Get Value
            listitem_school_year = Convert.ToInt16(item.Value);

            // Each case makes the same call. The switch only limits styling to the years that
            // GetYearColor has a specific color for.
            switch (listitem_school_year)
            {
                case 2009:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2010:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2011:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2012:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2013:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2014:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2015:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2016:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2017:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2018:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2019:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2020:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2021:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2022:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2023:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2024:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2025:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2026:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2027:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
                case 2028:
                    item.Attributes.Add("style", "background-color:" + GetYearColor(listitem_school_year));
                    break;
            }
        }
    }

    /// <summary>
    /// Maps a school year to a hex color string that both ColorTranslator.FromHtml and CSS accept.
    /// The ten colors repeat every ten years, so 2009 and 2019 both return "#FFFF00". Any year
    /// outside 2009 to 2028 returns "#FFFFFF".
    /// </summary>
    protected String GetYearColor(Int16 school_year)
    {
        switch (school_year)
        {
            case 2009:
                return "#FFFF00";
            case 2010:
                return "#FAAFBA";
            case 2011:
                return "#348017";
            case 2012:
                return "#D4A017";
            case 2013:
                return "#FF6347";
            case 2014:
                return "#BA55D3";
            case 2015:
                return "#00FFFF";
            case 2016:
                return "#E9967A";
            case 2017:
                return "#4EEE94";
            case 2018:
                return "#EC7E1A";
            case 2019:
                return "#FFFF00";
            case 2020:
                return "#FAAFBA";
            case 2021:
                return "#348017";
            case 2022:
                return "#D4A017";
            case 2023:
                return "#FF6347";
            case 2024:
                return "#BA55D3";
            case 2025:
                return "#00FFFF";
            case 2026:
                return "#E9967A";
            case 2027:
                return "#4EEE94";
            case 2028:
                return "#EC7E1A";
            default:
                return "#FFFFFF";
        }
    }

    /// <summary>
    /// The throttle is checked before any credentials are tested, and a blocked attempt is logged
    /// as "Throttled" and stops here. The login type dropdown selects the check: 0 for office, 1
    /// for teacher or substitute, 2 for parent; any other value leaves logIn false. Each check sets
    /// lbl_status on failure, so this method only acts on success.
    /// </summary>
    protected void Login_Click(object sender, EventArgs e)
    {
        bool logIn = false;
        // Office and teacher usernames are compared in upper case, but parent usernames are kept
        // as typed. That is why the throttle key below switches on the login type.
        string username = txt_username.Text.ToUpper();
        string password = txt_password.Text;
        Int16 logintype = Convert.ToInt16(ddl_LoginType.SelectedValue);
        Int16 buildingnum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_Number);
        string dbPrefix = buildingnum.ToString().PadLeft(3, "0"[0]);
        string user_for_throttle = (logintype == 2) ? txt_username.Text : username;

        // Login Throttle Check
        var throttleResult = LoginSecurity.Security.CheckLoginThrottle(1, Request.UserHostAddress, user_for_throttle);
        // The throttle is keyed on application id 1, the client address and the username. Its
        // Message is shown to the user unchanged.
        if (!throttleResult.Allowed)
        {
            Log_LoginEvent(buildingnum, user_for_throttle, false, "Throttled");
            lbl_status.Text = throttleResult.Message;
            return;
        }

        // Any exception from a check method or from the cookie and redirect steps is written to
        // the console. The user is not redirected and sees whatever status text was already set.
        try
        {
            // if log in is for office users
            if (logintype == 0)
            {
                logIn = OfficeLoginCheck();
            }

            // if log in is for teachers
            if (logintype == 1)
            {
                logIn = TeacherLoginCheck();
            }

            // if log in is for parents
            if (logintype == 2)
            {
                logIn = ParentLogInCheck();
            }

            // Both cookies last one year. The building cookie holds the dropdown index, not the
            // building number, and Page_Load reads it back on the next visit.
            if (logIn)
            {
                // Year Cookie
                HttpCookie yearCookie = new HttpCookie("Default_Event_GATE_School_Year_Cookie");
                yearCookie.Value = ddl_schoolyear.SelectedValue;
                yearCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(yearCookie);

                HttpCookie appCookie = new HttpCookie("Default_Event_GATE_Building_cookie");
                appCookie.Value = ddl_buildings.SelectedIndex.ToString();
                appCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(appCookie);

                Session["buildingIndex"] = (Int16)ddl_buildings.SelectedIndex;

                Log_LoginEvent(buildingnum, username, true, "Success");

                // An empty string is passed as the record number, so the ticket's user data is
                // empty.
                SetAuthenticationCookieAndRedirect(username, false, "");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message.ToString());
        }
    }

    /// <summary>
    /// Checks parent credentials against the Contacts table, using the password encrypted with the
    /// parent key id. Only rows with IsGATEVolunteer set are admitted. On success it stores
    /// FamRefNum and UserName in session, forces the building index to 0, sets a separate parent
    /// year cookie and logs the event with building 0. Failures set lbl_status and are logged with
    /// building 0.
    /// </summary>
    protected bool ParentLogInCheck()
    {
        bool logIn = false;
        string testTablename = "Contacts";
        string dumpTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string username = txt_username.Text;
        string password = txt_password.Text;
        string epassword = "";


        // An empty password is never encrypted, which leaves epassword empty. The later length
        // check then rejects the login even if a row matched.
        if (password != "")
        {
            epassword = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.Parent_Portal));
        }

        try
        {
            MySqlCommand checkCommand = new MySqlCommand
                (
                    "SELECT FamRefNum, ParentPassword, IsGATEVolunteer " +
                    " FROM " + testTablename +
                    " WHERE UserName = @userName " +
                        "AND ParentPassword = @password;");

            checkCommand.Parameters.AddWithValue("@userName", username);
            checkCommand.Parameters.AddWithValue("@password", epassword);

           
            DataTable checkDataTable = DataAccess.RunQueryCommandwithDataTable(checkCommand);

            // Exactly one row is required. Zero rows, duplicate matches, an empty username and an
            // empty password all fail with the same generic message.
            if (checkDataTable.Rows.Count == 1 && username.Length > 0 && password.Length > 0)
            {
                string dbPassword = checkDataTable.Rows[0]["ParentPassword"].ToString();

                // The query already matched on the encrypted value. This compare repeats the match
                // and also accepts a stored value that differs only in letter case.
                if (dbPassword.Equals(epassword) || dbPassword.Equals(epassword, StringComparison.OrdinalIgnoreCase))
                {
                    string famRefnumd = checkDataTable.Rows[0]["FamRefNum"].ToString();

                    if (Convert.ToBoolean(checkDataTable.Rows[0]["IsGATEVolunteer"]))
                    {
                        // The parent log entry is written only when no family number is in session
                        // yet, so logging in again within the same session adds no entry. The year
                        // comes from Session["schoolSpecsYear"].
                        if (Session["FamRefNum"] == null)
                        {
                           SqlGenericFunctions.LogToParentLog(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]), famRefnumd);
                        }

                        // Set Session Value for Building
                        Session["buildingIndex"] = (Int16)0;

                        // Parents always get building index 0 in session, whatever the building
                        // dropdown shows. The family number read above is then kept in session.
                        Session["FamRefNum"] = famRefnumd;

                        // Year Cookie
                        HttpCookie yearCookie = null;
                        // This cookie name differs from the year cookie that Login_Click sets
                        // afterwards for every successful login type.
                        yearCookie = new HttpCookie("Default_Parent_School_Year_Cookie");
                        yearCookie.Value = ddl_schoolyear.SelectedValue;
                        yearCookie.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(yearCookie);

                        Log_LoginEvent(0, username, true, "Success");

                        logIn = true;

                        Session["UserName"] = username;
                    }
                    else
                    {
                        lbl_status.Text = "You currently have no access.";

                        Log_LoginEvent(0, username, false, lbl_status.Text);
                        
                        logIn = false;
                    }
                   
                }
                else
                {
                    lbl_status.Text = "Username or Password is incorrect.";

                    Log_LoginEvent(0, username, false, lbl_status.Text);

                    logIn = false;
                }
            }
            else
            {
                lbl_status.Text = "Username or Password is incorrect.";

                Log_LoginEvent(0, username, false, lbl_status.Text);

                logIn = false;
            }
        }
        catch (Exception ex)
        {
            // A failure in the query or session steps is written to the console. No status text or
            // log entry is added for it.
            Console.WriteLine(ex.Message.ToString());
        }

        return (logIn);
    }

    /// <summary>
    /// Checks a teacher login first and a substitute login second, and both queries run every time.
    /// Teachers are matched using the password encrypted under one key id, substitutes using
    /// another. A single matching teacher row wins; otherwise the substitute's assignments that are
    /// active now and grant gradebook or attendance access are used. Success stores UserName in
    /// session. Every failure is logged here, and success is left for Login_Click to log.
    /// </summary>
    protected bool TeacherLoginCheck()
    {
        bool logIn = false;
        string username = txt_username.Text.ToUpper();
        string password = txt_password.Text;
        string epassword1 = "";
        string epassword2 = "";

        if (password != "")
        {
            // Two encrypted forms are needed because teacher and substitute passwords are stored
            // under different key ids. With an empty password, both stay empty.
            epassword1 = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.Event_Gate));
            epassword2 = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.Islamic_School_GATE));
        }
        
        Int16 buildingnum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_Number);

        try
        {
            // Table Names
            //
            //      Lets figure out the table names
            string testTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            // All table names are resolved for the current year through SqlTableDefinitions before
            // the queries are built.
            string teacherBuildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
            string teacherPreferences = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
            
            string substitute_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
            string substituteBuildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");
            string substituteTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");

            // Check for Teacher Login
            // 
            MySqlCommand checkTeacherCommand = new MySqlCommand
                                                        (
                                                            "SELECT t.TeacherNumber , " +
                                                            "t.Teacher , " +
                                                            "t.UserName , " +
                                                            "t.TeacherPassword , " +
                                                            "t.Email , " +
                                                            "0 AS SubstituteNumber , " +
                                                            "0 AS IsGradebookAccess , " +
                                                            "0 AS IsAttendanceAccess " +
                                                            "FROM " + testTablename + " t " +
                                                            "WHERE t.Username = @userName " +
                                                            "AND t.TeacherPassword = @password;");

            // The teacher query adds constant zero columns for the substitute number and access
            // flags. Its password is matched against the teacher-key encryption.
            checkTeacherCommand.Parameters.AddWithValue("@userName", username);
            checkTeacherCommand.Parameters.AddWithValue("@password", epassword1);

            DataTable checkTeacherDataTable = DataAccess.RunQueryCommandwithDataTable(checkTeacherCommand);

            // Check for Substitute Access
            //
            string nowtime = DateTime.Now.ToString();

            // Returns one row per teacher assignment of the substitute. DATE_FORMAT turns start
            // and end into month/day/year text with a 12-hour time, and the DataView filter below
            // compares this against the current time string.
            MySqlCommand checkSubCommand = new MySqlCommand(
                                                                "SELECT s.SubstituteNumber , " +
                                                                "s.UserName , " +
                                                                "s.TeacherPassword , " +
                                                                "DATE_FORMAT(st.StartDate, '%c/%e/%Y %l:%i %p') AS StartDate , " +
                                                                "DATE_FORMAT(st.EndDate, '%c/%e/%Y %l:%i %p') AS EndDate , " +
                                                                "st.IsGradebookAccess , " +
                                                                "st.IsAttendanceAccess , " +
                                                                "st.TeacherNumber " +
                                                                "FROM " + substitute_tablename + " s JOIN " + substituteTeachers + " st " +
                                                                    "ON s.SubstituteNumber = st.SubstituteNumber " +
                                                                "WHERE s.Username = @userName " +
                                                                "AND s.TeacherPassword = @password;");

            checkSubCommand.Parameters.AddWithValue("@userName", username);
            checkSubCommand.Parameters.AddWithValue("@password", epassword2);

            DataTable checkSubstituteDataTable = DataAccess.RunQueryCommandwithDataTable(checkSubCommand);
            
            DataView checkSubDataView = checkSubstituteDataTable.DefaultView;

            // The filter applies only when the substitute matched at all. It keeps assignments
            // that started at or before now, end at or after now, and grant gradebook or
            // attendance access. RowFilter changes only the view, so
            // checkSubstituteDataTable.Rows.Count still counts every matched assignment.
            if (checkSubstituteDataTable.Rows.Count > 0)
            {
                string filter = "StartDate <= #" + nowtime + "# AND EndDate >= #" + nowtime + "# AND (IsGradebookAccess = 1 OR IsAttendanceAccess = 1)";
                checkSubDataView.RowFilter = filter;
            }

            // Several active assignments with the same substitute and flags collapse to one row,
            // because the teacher number and dates are left out of the distinct columns.
            DataTable sortedData = GalmeNia.Common_thread_safe.SelectDistinct(checkSubDataView.ToTable(), new string[] { "SubstituteNumber", "UserName", "TeacherPassword", "IsGradebookAccess", "IsAttendanceAccess" });

            DataTable checkDataTable = new DataTable();

            bool shouldUserUseSubSetting = true;

            // Exactly one teacher row takes precedence. The substitute data is used only when that
            // is not the case, and checkDataTable stays empty when neither applies.
            if (checkTeacherDataTable.Rows.Count == 1)
            {
                checkDataTable = checkTeacherDataTable;
                shouldUserUseSubSetting = false;
            }
            else if (sortedData.Rows.Count >= 1)
            {
                checkDataTable = sortedData;
            }

            // The encryption used for the final compare follows the source of the row: the teacher
            // key for a teacher row, the substitute key otherwise.
            if (checkDataTable.Rows.Count >= 1 && username.Length > 0 && password.Length > 0)
            {
                Int16 radioButtonValue = Convert.ToInt16(AESEncryption.AppAESIDs.Event_Gate);
                string theEPassword = epassword1;

                if (shouldUserUseSubSetting == true)
                {
                    radioButtonValue = Convert.ToInt16(AESEncryption.AppAESIDs.Islamic_School_GATE);
                    theEPassword = epassword2;
                }

                // The column name differs only in letter case from the query alias. DataRow lookup
                // by name falls back to a case-insensitive match when the name is unique.
                string dbPassword = checkDataTable.Rows[0]["Teacherpassword"].ToString();

                // The query already matched on this value. The compare accepts the stored value
                // exactly or ignoring letter case.
                if (dbPassword.Equals(theEPassword) ||
                    dbPassword.Equals(theEPassword, StringComparison.OrdinalIgnoreCase))
                {
                    logIn = true;
                    Session["UserName"] = username;
                }
                else
                {
                    lbl_status.Text = "Username or Password is incorrect.";
                    txt_password.Focus();
                    logIn = false;
                }
            }
            else if (checkSubstituteDataTable.Rows.Count > 0)
            {
                // Reached when no usable row remained but the substitute query matched at least
                // one assignment, for example when every assignment is outside its dates or grants
                // no access.
                lbl_status.Text = "Substitute does not have teacher assignment.";
                logIn = false;
            }
            else
            {
                lbl_status.Text = "Username or Password is incorrect.";
                logIn = false;
            }

            txt_password.Focus();

            // Failures are logged once here, with whatever status text was set. Success is logged
            // by Login_Click.
            if(logIn == false)
            {
                Log_LoginEvent(buildingnum, username, false, lbl_status.Text);
                
            }
        }
        catch (Exception ex)
        {
            // A failed query or filter is written to the console and treated as a failed login,
            // without a status message or log entry.
            Console.WriteLine(ex.Message.ToString());
            logIn = false;
        }

        return (logIn);
    }

    /// <summary>
    /// Checks office staff against the building's own tables, named by a three-digit building
    /// prefix. It first requires the building's admin-info table for the year to have rows. It then
    /// reads the user from the privs table, or, for one special admin username, from the admin-info
    /// table itself. Passwords are compared as hashes. On a match, CurrentUserSettings is loaded
    /// for the user and year, and login succeeds only if the user's student general-data privilege
    /// is not NoAccess.
    /// </summary>
    protected bool OfficeLoginCheck()
    {
        bool logIn = false;
        string sql, testTablename;
        string username = txt_username.Text.ToUpper();
        string password = txt_password.Text;
        string passwordTemp;
        Int16 buildingnum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_Number);
        // Building number 7 becomes "007" after padding, so the tables are read as "007_" followed
        // by the year table name.
        string dbPrefix = buildingnum.ToString();

        // Change To A 3 Digit Prefix
        dbPrefix = dbPrefix.PadLeft(3, "0"[0]);

        try
        {
            testTablename = "SysInfo_AdminInfo";
            
            // This query only checks that the building has user data for the year. An empty table
            // gives the "not moved up" message.
            sql = "SELECT * FROM " + dbPrefix + "_" + SqlTableDefinitions.GetAYearTablename(testTablename);

            DataTable tempDataTable = DataAccess.RunSqlQuerywithDataTable(sql);

            // Execute query
            if (tempDataTable.Rows.Count > 0)
            {
                testTablename = "privs";

                DataTable checkDataTable;

                // Regular users come from the shared privs table and are matched
                // case-insensitively, because UPPER is applied to the column and the name is
                // already upper-cased. The special admin name is checked against the building's
                // admin-info row instead.
                if (!username.Equals("JMCADMIN"))
                {
                    MySqlCommand privsCommand = new MySqlCommand("SELECT * FROM " + testTablename + " WHERE UPPER(Username) = @userName");
                    privsCommand.Parameters.AddWithValue("@userName", Common_thread_safe.StringCleaner(username));
                    checkDataTable = DataAccess.RunQueryCommandwithDataTable(privsCommand);
                }
                else
                {
                    sql = "SELECT * FROM " + dbPrefix + "_" + SqlTableDefinitions.GetAYearTablename("SysInfo_AdminInfo");
                    checkDataTable = DataAccess.RunSqlQuerywithDataTable(sql);
                }
                
                // Three candidates are prepared. The first is the hash of the username with the
                // upper-cased password, and the second is the hash with the password as typed. The
                // third, for the special admin, comes from DateHash of the username and the
                // building's client number. The hash bytes are turned into text as ASCII so they
                // can be compared with the stored string.
                if (checkDataTable.Rows.Count > 0 && username.Length > 0 && password.Length > 0)
                {
                    // Convert given password to hash method 1
                    string hashPassword1 = System.Text.ASCIIEncoding.ASCII.GetString(LoginSecurity.Security.HashPassword(username, password.ToUpper()));

                    // Convert given password to hash method 2
                    string hashPassword2 = System.Text.ASCIIEncoding.ASCII.GetString(LoginSecurity.Security.HashPassword(username, password));

                    // Convert given password to date hash
                    string hashPassword3 = LoginSecurity.Security.DateHash(username.ToUpper(), Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum);

                    // Get the Password from the Database and compare it to hashPassword if they are equal then login should succeed
                    if (!username.Equals("JMCADMIN"))
                    {
                        // Regular users have their hash in the password column, while the special
                        // admin's hash is read from AdminPassword. Only the first row is used.
                        passwordTemp = checkDataTable.Rows[0]["password"].ToString();
                    }
                    else
                    {
                        passwordTemp = checkDataTable.Rows[0]["AdminPassword"].ToString();
                    }
                    
                    // The special admin can also log in by typing the DateHash value directly, in
                    // any letter case, instead of the stored password.
                    if (passwordTemp.Equals(hashPassword2) || passwordTemp.Equals(hashPassword1) || (username.Equals("JMCADMIN") && password.Equals(hashPassword3)) || (username.Equals("JMCADMIN") && password.ToUpper().Equals(hashPassword3)))
                    {
                        //Get  UserNum
                        string userNum = "";

                        // LoadNewUser receives the user's RecordNum, or -1 for the special admin,
                        // together with the selected year. If it fails, an alert script is
                        // registered and the browser is sent back to Login.aspx.
                        CurrentUserSettings currentUser = new CurrentUserSettings();
                        if (!username.Equals("JMCADMIN"))
                        {
                            userNum = checkDataTable.Rows[0]["RecordNum"].ToString();

                            if (!currentUser.LoadNewUser(Convert.ToInt32(userNum), Convert.ToInt16(ddl_schoolyear.SelectedValue)))
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                                HttpContext.Current.Response.Redirect("~/Login.aspx");
                            }
                        }
                        else
                        {
                            userNum = "-1";

                            if (!currentUser.LoadNewUser(Convert.ToInt32(userNum), Convert.ToInt16(ddl_schoolyear.SelectedValue)))
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                                HttpContext.Current.Response.Redirect("~/Login.aspx");
                            }
                        }

                        // Matching credentials are not enough: a user whose student general-data
                        // privilege is NoAccess is refused for this building.
                        if (currentUser.StuGenDataPriv != (Int16)StudentCommon_thread_safe.StudentCommon.AccessType.NoAccess)
                        {
                            logIn = true;
                            Session["UserName"] = username;
                        }
                        else
                        {
                            lbl_status.Text = "You are not authorized to access GATE for this building. Check with your zenretix administrator to grant you access.";
                            Log_LoginEvent(buildingnum, username, false, lbl_status.Text);
                            logIn = false;
                        }
                    }
                    else
                    {
                        lbl_status.Text = "Username or Password is incorrect.";
                        Log_LoginEvent(buildingnum, username, false, lbl_status.Text);
                        logIn = false;
                    }
                }
                else
                {
                    lbl_status.Text = "Username or Password is incorrect.";
                    Log_LoginEvent(buildingnum, username, false, lbl_status.Text);
                    logIn = false;
                }
            }
            else
            {
                // Shown when the building's admin-info table for the year has no rows, before any
                // credential is checked.
                lbl_status.Text = "There is no user information in the database. This building may not have been moved up.";
                Log_LoginEvent(buildingnum, username, false, lbl_status.Text);
                logIn = false;
            }
        }
        catch (Exception ex)
        {
            // Any query or conversion failure is written to the console and counts as a failed
            // login, without a status message.
            Console.WriteLine(ex.Message.ToString());
            logIn = false;
        }

        return (logIn);
    }

    /// <summary>
    /// Reloads the specs for the newly chosen year and rebuilds the building list from them. It
    /// restores the building from session or the building cookie with the same rules as Page_Load.
    /// It then saves the year in a one-year cookie and refreshes the client number.
    /// </summary>
    protected void ddl_schoolyear_SelectedIndexChanged(object sender, EventArgs e)
	{
        Lic_Specs.SetSessionSchoolSpecsForYear((int)Convert.ToInt16(ddl_schoolyear.SelectedValue));

        ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));

        // The old items are cleared because the new year may have a different set or count of
        // buildings.
        ddl_buildings.Items.Clear();

        Int16 numOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

        for (Int16 loopBuilding = 0; loopBuilding < numOfBuildings; loopBuilding++)
        {
            ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(loopBuilding).lic_Name);
        }

        if (Convert.ToInt16(Session["buildingIndex"]) >= numOfBuildings)
        {
            Session["buildingIndex"] = 1;
        }

        ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);

        // Look for Cookies
        if (Request.Cookies["Default_Event_GATE_Building_cookie"] != null)
        {
            if (Convert.ToInt16(Request.Cookies["Default_Event_GATE_Building_cookie"].Value) >= numOfBuildings)
            {
                ddl_buildings.SelectedIndex = 1;
            }
            else
            {
                ddl_buildings.SelectedIndex = Convert.ToInt16(Request.Cookies["Default_Event_GATE_Building_cookie"].Value);
            }

            Session["buildingIndex"] = (Int16)ddl_buildings.SelectedIndex;
        }

        HttpCookie yearCookie = null;
        yearCookie = new HttpCookie("Default_Event_GATE_School_Year_Cookie");
        yearCookie.Value = ddl_schoolyear.SelectedValue;
        yearCookie.Expires = DateTime.Now.AddYears(1);
        Response.SetCookie(yearCookie);
        
        lbl_clientNum.Text = "Client #: " + Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum.ToString();
    }

    /// <summary>
    /// Keeps session in step with the dropdown, so a postback that reloads specs and Login_Click
    /// both use the same building.
    /// </summary>
    protected void ddl_buildings_SelectedIndexChanged(object sender, EventArgs e)
    {
        Session["buildingIndex"] = (Int16)ddl_buildings.SelectedIndex;

        lbl_clientNum.Text = "Client #: " + Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_ClientNum.ToString();
    }

    /// <summary>
    /// Issues a forms-authentication cookie whose ticket carries UserRecordNum as user data. The
    /// framework's cookie is decrypted and rebuilt with the same version, name, dates and
    /// persistence plus the user data. It is then re-encrypted and added to the response, and the
    /// user is sent to the return URL that FormsAuthentication picks for the request.
    /// </summary>
    protected void SetAuthenticationCookieAndRedirect(string username, bool createPersistentCookie, string UserRecordNum)
    {
        // Convert User Record number to an int
        String e_user_record_num = UserRecordNum;

        HttpCookie authCookie = FormsAuthentication.GetAuthCookie(username, createPersistentCookie);
        FormsAuthenticationTicket authenticationTicketIncomplete = FormsAuthentication.Decrypt(authCookie.Value);
        FormsAuthenticationTicket authenticationTicketComplete = new FormsAuthenticationTicket(authenticationTicketIncomplete.Version, authenticationTicketIncomplete.Name, authenticationTicketIncomplete.IssueDate, authenticationTicketIncomplete.Expiration, authenticationTicketIncomplete.IsPersistent, e_user_record_num);
        authCookie.Value = FormsAuthentication.Encrypt(authenticationTicketComplete);
        Response.Cookies.Add(authCookie);
        string redirectUrl = FormsAuthentication.GetRedirectUrl(username, createPersistentCookie);
        Response.Redirect(redirectUrl);
    }

    /// <summary>
    /// Opens the change-password dialog. The selected year goes into a hidden field, and a startup
    /// script calls ShowChangePassRequired on the client. The checkbox is unchecked again so the
    /// next click raises this event once more, and the update panel is refreshed so the changes
    /// reach the browser.
    /// </summary>
    protected void cb_change_password_CheckedChanged(object sender, EventArgs e)
    {
        lbl_changeUsername.Visible = true;

        txt_changeUserName.Attributes.Add("style", "disply:block");

        hdn_schoolYear.Value = ddl_schoolyear.SelectedValue;

        ScriptManager.RegisterStartupScript(this, this.GetType(), "RequirePasswordChangeScript",
            "ShowChangePassRequired();", true);

        lbl_passwordMessage1.Visible = false;

        cb_change_password.Checked = false;

        update_panel_require_Password.Update();
    }

    /// <summary>
    /// Records a login attempt for application id 1 with the cleaned client address and a browser
    /// name. The name is "Chrome" when the user agent contains that word, with a missing user agent
    /// counted as empty; otherwise it is the name the browser capabilities report.
    /// </summary>
    private void Log_LoginEvent(Int16 buildingNum, string UserName, bool isLoggedIn, string status)
    {
        // GetIPAddress
        string ipaddr = GalmeNia.Common_thread_safe.StringCleaner((HttpContext.Current.Request.UserHostAddress.ToString()));

        string browser = (HttpContext.Current.Request.UserAgent ?? "").Contains("Chrome") ? "Chrome" : HttpContext.Current.Request.Browser.Browser.ToString();

        LoginSecurity.Security.Log_LoginEvent(1, buildingNum, ipaddr, UserName, browser, isLoggedIn, status);
    }
}
