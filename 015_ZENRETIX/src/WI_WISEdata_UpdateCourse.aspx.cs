/*
 * Lets a user pick a building and a course, then resends that course's data to the state API and
 * shows the errors that come back. Page_Load checks the user's privilege, reads the year's
 * integration settings, fills the building list, restores saved choices and checks term dates.
 * Changing the building reloads the course list and checks term dates again. Picking a course
 * loads its details into labels, and the update click uses the course code from those labels. The
 * update deletes the course's section-related records for the school, sends them again, binds the
 * merged error tables and keeps a DataSet in ViewState so the print button can use it on a later
 * postback. The session school year, the ViewState properties and the two hidden fields carry
 * state between requests.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using MySql.Data.MySqlClient;

using Ionic.Zip;

using Telerik.Web.UI;

using SqlTableDefinitions = LanroVan.SqlTableDefinitions;
using SqlTableDefinitions_Thread_Safe = LanroVan.SqlTableDefinitions_thread_safe;

using Logs = ZENRETIXFileWriting.Logs;

public partial class WI_WISEdata_UpdateCourse : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // These buttons are registered as postback controls so their clicks cause a full page
        // postback instead of an asynchronous partial update.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(this.btn_wisedata_update_course);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print);

        // The privilege check runs on every request, postbacks included. Response.Redirect(string)
        // ends the response, so nothing after it runs for a user without the privilege.
        if (!PrireTia.CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack)
        {
            // Convert.ToInt16 returns 0 when the session value is null, so a missing school year
            // gives year 0 instead of an exception.
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // The pre-certification panel and the controls panel are switched on opposite values
            // of the same check, so only one of them is visible.
            pnl_wisconsin_precertification.Visible = !DalmeVia.Certification.IsWisconsinCertified(schoolSpecsYear);
            pnl_controls.Visible = DalmeVia.Certification.IsWisconsinCertified(schoolSpecsYear);

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // This runs again once the building list has items, so the saved building index can
            // then be applied to real entries.
            Load_WiRalvoBex_Prefs();

            wc_courses.Enabled = true;

            // Builds the two-digit pair used in year-specific table names. For example, 2023 gives
            // "23" and "24", so the result is "2324", and 2099 gives "9900".
            string yearXXYY = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
            string static_integrations_tb = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Only an enabled integration row for one fixed VendorID is read. When several rows
            // match, only the first is used.
            DataTable dt_vendor = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile" +
                " FROM " + static_integrations_tb +
                " WHERE IsEnabled = 1 AND VendorID = "
                + "5" + ";",
                myConnection
            );

            // The settings default to empty strings, so a missing vendor row leads to the settings
            // message below instead of an error.
            string oauthUrl = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            string profile = "";

            bool isSpecialEdEnabled = false;
            if (dt_vendor.Rows.Count > 0)
            {
                apiUrl = dt_vendor.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dt_vendor.Rows[0]["OauthUrl"].ToString();
                clientKey = dt_vendor.Rows[0]["ClientKey"].ToString();
                clientSecret = dt_vendor.Rows[0]["ClientSecret"].ToString();
                profile = dt_vendor.Rows[0]["Profile"].ToString();
                isSpecialEdEnabled = Convert.ToBoolean(dt_vendor.Rows[0]["IsSpecialEdEnabled"]);
            }

            // If any one of the five settings is empty, the controls panel is hidden even when the
            // certification check above showed it.
            if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "" || profile == "")
            {
                this.lbl_wisedata_update_student_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                this.pnl_controls.Visible = false;
            }
            // The profile is kept in a hidden field because the update click runs on a later
            // postback and reads it from there.
            this.hdn_profile.Value = profile;

            // This is an unboxing cast, so it throws if the session value is missing or is not
            // stored as an Int16.
            Int16 numOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // Indexes run from 1 up to numOfBuildings - 1, so index 0 is not listed. With a count
            // of 4, items for indexes 1, 2 and 3 are added. Each item's value is lic_Number, which
            // later code converts to an int building number.
            for (Int16 i = 1; i < numOfBuildings; i++)
            {
                this.ddl_building.Items.Add(new ListItem(PrireTia.Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, PrireTia.Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }


            this.Load_WiRalvoBex_Prefs();
            String lic_number = ddl_building.SelectedValue;

            this.btn_wisedata_update_course.Enabled = (profile == "Public");

            if (profile == "Choice")
            {
                this.lbl_public_profile_only.Text = "This option is only used by Wisconsin public schools.";
            }


            // The term-date check needs the building list filled and the saved building selected,
            // which is why it runs after both.
            CheckForMissingTermDates();
            // An index of -1 clears any selection in the combo box, so the user starts from an
            // empty search box.
            this.wc_courses.SelectedIndex = -1;
            this.wc_courses.Focus();
        }
    }
    /// <summary>
    /// The course number is kept in ViewState so it survives postbacks. wc_courses_IndexChanged
    /// sets it and LoadCourseInfo reads it. It returns an empty string when nothing is stored.
    /// </summary>
    public string pCourseNumber
    {
        // Get or set the course number.
        get
        {
            string str = (string)ViewState["pCourseNumber"];
            return (str == null) ? String.Empty : str;
        }
        set
        {
            ViewState["pCourseNumber"] = value;
        }
    }

    /// <summary>
    /// Holds the report data built by the update click so that btn_summary_print_Click, on a later
    /// postback, can use it. It is null until an update has run, and the cancel click sets it back
    /// to null.
    /// </summary>
    private DataSet ds_pdfData
    {
        get
        {
            return (DataSet)ViewState["ds_pdfData"];
        }
        set
        {
            ViewState["ds_pdfData"] = value;
        }
    }

    /// <summary>
    /// Disables the update button when any term used by the selected building lacks a start or end
    /// date. The query turns NULL dates into empty strings, so the filter on '' finds them. The
    /// names of the matching terms are joined with commas; for example, missing dates for "Year"
    /// and "S1" give "Year,S1". The method re-enables the button first, so a building with complete
    /// dates clears the state left by an earlier building.
    /// </summary>
    protected void CheckForMissingTermDates()
    {
        this.lbl_term_dates_not_set.Text = "";
        this.btn_wisedata_update_course.Enabled = true;

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));

        // Convert.ToInt32 throws a FormatException if the building list has no selection or a
        // non-numeric value.
        DataTable dt_term = LoadTermDatesForOneBuilding(yearXXYY, Convert.ToInt32(ddl_building.SelectedValue));
        string filter = "StartDate = '' OR EndDate = ''";
        DataRow[] rows = dt_term.Select(filter);
        if (rows.Length > 0)
        {
            string missing_term_dates = "";
            foreach (DataRow r in rows)
            {
                missing_term_dates += r["TermCodeDesc"].ToString() + ",";
            }
            // Removes the trailing comma left by the loop.
            if (missing_term_dates.Length > 0)
            {
                missing_term_dates = missing_term_dates.Substring(0, missing_term_dates.Length - 1);
            }
            this.lbl_term_dates_not_set.Text = "Please set your term start and end dates for building "
                + ddl_building.SelectedItem.Text + " for terms: " + missing_term_dates;
            this.btn_wisedata_update_course.Enabled = false;
        }
    }
    /// <summary>
    /// Returns one row per term code for the building's tables. The joins to course sections and
    /// schedule grades keep only the terms that have at least one section with matching grade rows.
    /// Term code 1 is labelled 'Year'. Dates are formatted as month/day/year without leading zeros,
    /// for example 9/5/2023, and a NULL date becomes ''.
    /// </summary>
    protected DataTable LoadTermDatesForOneBuilding(string yearXXYY, int dbBldgNum)
    {
        string sysinfo_termdates_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgNum);
        string sysinfo_terms_TableName = "Static_Terms";
        string sqlSchoolGrades_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string coursesections_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);

        DataTable dt_termCodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
       " SELECT t.TermCode "
       + " , (CASE WHEN t.TermCode = 1 THEN 'Year' ELSE st.TermCodeDesc END) AS TermCodeDesc "
       + " , IFNULL(DATE_FORMAT(t.StartDate, '%c/%e/%Y'),'') AS StartDate "
       + " , IFNULL(DATE_FORMAT(t.EndDate, '%c/%e/%Y'),'') AS EndDate "
       + " FROM " + sysinfo_termdates_TableName + " t "
       + " JOIN " + coursesections_TableName + " cs "
       + " ON cs.TermCode = t.TermCode "
       + " JOIN " + sqlSchoolGrades_TableName + " sg "
       + "  ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
       + " JOIN " + sysinfo_terms_TableName + " st "
       + "  ON t.TermCode = st.TermCode "
       + " GROUP BY t.TermCode;"
       );
        return dt_termCodes;
    }
    /// <summary>
    /// The preferences are saved first so the new building index is remembered. The course list is
    /// then reloaded, and the term-date warning is rebuilt for the new building.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        string building_number = this.ddl_building.SelectedValue;
        this.Save_WiRalvoBex_Prefs();
        LoadCourseList(building_number);
        CheckForMissingTermDates();
    }
    protected void wc_courses_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        PrireTia.Lic_Specs.CurrentBuildingSpecs();
        String building_number = this.ddl_building.SelectedValue;
        
        // The course details are loaded only when a course is actually selected. The typed text is
        // cleared in either case so the next search starts empty.
        if (this.wc_courses.SelectedValue != "")
        {
          this.pCourseNumber = this.wc_courses.SelectedValue;
          this.LoadCourseInfo(building_number);
        }
        this.wc_courses.Text = "";
        this.wc_courses.Focus();
        this.update_panel_export_info.Update();
        this.Save_WiRalvoBex_Prefs();
    }
    /// <summary>
    /// Handles load-on-demand requests from the combo box. The typed text is cleaned, then passed
    /// to the searching LoadCourseList, and at most 150 courses are bound as name/number pairs.
    /// </summary>
    protected void wc_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT 150";

        string building_number = this.ddl_building.SelectedValue;

        DataTable dt_courses = LoadCourseList(limit
            , GalmeNia.Common_thread_safe.StringCleaner(e.Text)
            , building_number);

        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";
        wc_courses.DataSource = dt_courses;
        wc_courses.DataBind();

        this.update_panel_export_info.Update();
    }

    /// <summary>
    /// Loads the stored course's row from the building's Courses table. Only the number, display
    /// number, name and update date are copied to the page. Before 2021 the display number is
    /// CourseNum, and from 2021 it is UserCourseID. The update click sends that display label as
    /// the state course code.
    /// </summary>
    protected void LoadCourseInfo(string building_number)
    {
        string schoolCourses_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(
            "Courses", Convert.ToInt32(building_number));

        PrireTia.Lic_Specs.CurrentBuildingSpecs();
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The course number is escaped with MySqlHelper.EscapeString before it is placed inside
        // the quoted literal.
        DataTable dt_CourseInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT c.CourseNum"
            + " , c.UserCourseID"
            + " , c.CourseNum AS CourseNumDisplay"
            + " , c.UserCourseID AS CourseNumDisplay_21"
            + " , c.CourseName"
            + " , c.Weight"
            + " , c.GradCreditVal"
            + " , c.GpaVal"
            + " , c.IsHonorRoll"
            + " , c.IsReportCard"
            + " , c.IsTermExam"
            + " , c.BlockLength+1 AS BlockLength"
            + " , c.GradingScale"
            + " , c.CourseTermType"
            + " , c.ScedCode"
            + " , c.RalvoBexCourseCode "
            + " , c.AltCourseID "
            + " , c.CourseComment"
            + " , c.LongCourseName"
            + " , c.UpdateDate"
            + " FROM " + schoolCourses_TableName + " c"
            + " WHERE c.CourseNum = '" + MySqlHelper.EscapeString(pCourseNumber) + "';"
        );

        if (dt_CourseInfo.Rows.Count > 0)
        {
            this.lbl_course_number.Text = dt_CourseInfo.Rows[0]["CourseNum"].ToString();
            if (schoolSpecsYear < 2021)
            {
                this.lbl_course_number_display.Text = dt_CourseInfo.Rows[0]["CourseNumDisplay"].ToString();
            }
            else
            {
                this.lbl_course_number_display.Text = dt_CourseInfo.Rows[0]["CourseNumDisplay_21"].ToString();
            }
            this.txt_course_name.Text = dt_CourseInfo.Rows[0]["CourseName"].ToString();
            this.txt_update_date.Text = dt_CourseInfo.Rows[0]["UpdateDate"].ToString();
        }

        this.update_panel_export_info.Update();
        this.wc_courses.Text = "";

    }
    /// <summary>
    /// Searches the building's courses in up to three passes and stops at the first pass that
    /// returns rows. Pass one matches the name or number with LIKE, pass two matches the SCED code,
    /// and pass three lists rows with a blank name. From 2021, the number searched and sorted is
    /// UserCourseID and blank names are excluded. Before 2021 it is CourseNum, and blank names are
    /// shown as '*Available Course*'. The limit text is appended as given.
    /// </summary>
    protected DataTable LoadCourseList(String limit, String expression, string buildingNum)
    {
        string schoolCourses_TableName =
            SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses",
            Convert.ToInt32(buildingNum));

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // A null expression becomes "", and LIKE '%%' matches every non-null value, so an empty
        // search returns all courses up to the limit.
        expression = MySqlHelper.EscapeString(expression ?? "");

        string sql = "";
        string whereClause = "";
        if (schoolSpecsYear >= 2021)
        {
            whereClause = "WHERE (CourseName LIKE '%" + expression + "%' OR UserCourseID LIKE '%" + expression + "%') ";
            // Casting UserCourseID to SIGNED sorts it by number, so "10" comes after "9" instead
            // of before it.
            sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum "
            + " , UserCourseID AS CourseNumDisplay "
            + " , CAST(UserCourseID AS SIGNED) AS CourseNumSort "
            + " , CourseName"
            + " FROM " + schoolCourses_TableName + " " +
            whereClause +
            "AND CourseName IS NOT NULL AND CourseName <> '' " +
            " ORDER BY CourseNumSort " + limit + ";";
        }
        else
        {
            whereClause = "WHERE (CourseName LIKE '%" + expression + "%' OR CourseNum LIKE '%" + expression + "%') ";
            sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum "
            + " , CAST(CourseNum AS CHAR) AS CourseNumDisplay "
            + " , CourseNum AS CourseNumSort "
            + " , (CASE WHEN CourseName IS NULL THEN '*Available Course*' "
            + "    WHEN CourseName = '' THEN '*Available Course*' "
            + "    ELSE CourseName END) AS CourseName"
            + " FROM " + schoolCourses_TableName + " " +
            whereClause +
            " ORDER BY CourseNumSort " + limit + ";";
        }

        DataTable dt_course = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        if (dt_course.Rows.Count == 0)
        {
            // Search based on State Course Code
            whereClause = "WHERE (c.SCEDCode LIKE '%" + expression + "%') ";
            if (schoolSpecsYear >= 2021)
            {
                sql = "SELECT CAST(c.CourseNum AS CHAR) AS CourseNum "
                    + " , c.UserCourseID AS CourseNumDisplay "
                    + " , CAST(c.UserCourseID AS SIGNED) AS CourseNumSort "
                    + " , c.CourseName "
                    + " FROM " + schoolCourses_TableName + " c " +
                    whereClause +
                    " AND c.CourseName IS NOT NULL " +
                    " AND c.CourseName <> ''" +
                    " ORDER BY CourseNumSort " + limit + ";";
            }
            else
            {
                sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                + " , CAST(CourseNum AS CHAR) AS CourseNumDisplay "
                + " , CourseNum AS CourseNumSort "
                + " , (CASE WHEN CourseName IS NULL THEN '*Available Course*' "
                + "    WHEN CourseName = '' THEN '*Available Course*' "
                + "    ELSE CourseName END) AS CourseName "
                + " FROM " + schoolCourses_TableName + " " +
                whereClause +
                " ORDER BY CourseNumSort " + limit + ";";
            }
            dt_course = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        }

        if (dt_course.Rows.Count == 0)
        {
            // Search based on Course Name AND empty String
            whereClause = "WHERE (CourseName = '' OR CourseName IS NULL) ";
            if (schoolSpecsYear >= 2021)
            {
                sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                    + ", UserCourseID AS CourseNumDisplay "
                    + ", CAST(UserCourseID AS SIGNED) AS CourseNumSort "
                    + ", CourseName "
                    + " FROM " + schoolCourses_TableName + " " +
                    whereClause +
                    " AND CourseName IS NOT NULL " +
                    " AND CourseName <> ''" +
                    " ORDER BY CourseNumSort " + limit + ";";
            }
            else
            {
                sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                + " , CAST(CourseNum AS CHAR) AS CourseNumDisplay "
                + " , CourseNum AS CourseNumSort "
                + " , (CASE WHEN CourseName IS NULL THEN '*Available Course*' "
                + "    WHEN CourseName = '' THEN '*Available Course*' "
                + "    ELSE CourseName END) AS CourseName "
                + " FROM " + schoolCourses_TableName + " " +
                whereClause +
                " ORDER BY CourseNumSort " + limit + ";";
            }
            dt_course = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        }
       
        return dt_course;
    }
    /// <summary>
    /// Fills the combo box with the first 150 courses for the building, with no search text. The
    /// variable buildingNumber holds the first row's CourseNum, which is then selected. An empty
    /// result leaves it as "".
    /// </summary>
    protected void LoadCourseList(string buildingNum)
    {
        String limit = "LIMIT 150";

        DataTable dt_course = LoadCourseList(limit, "", buildingNum);

        String buildingNumber = "";
        if (dt_course.Rows.Count > 0)
        {
            buildingNumber = dt_course.Rows[0]["CourseNum"].ToString();
        }

        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";
        wc_courses.DataSource = dt_course;
        wc_courses.DataBind();

        wc_courses.SelectedValue = buildingNumber;

        this.update_panel_export_info.Update();
    }
  
    /// <summary>
    /// Enables the update button only when a course name is shown in the course name text box.
    /// </summary>
    protected void EnableDisableUpdateButton()
    {
        String check_course = txt_course_name.Text;

        if (check_course != "")
        {
            this.btn_wisedata_update_course.Enabled = true;
        }
        else
        {
            this.btn_wisedata_update_course.Enabled = false;
        }
    }

    /// <summary>
    /// Restores the saved building index (default "0") and course value (default "1"). It also
    /// copies the report detail level, defaulting to "Summary", into a hidden field. That field is
    /// read by the print click and by the detail repeater's ItemDataBound. The building index is
    /// parsed with Convert.ToInt32, so a non-numeric saved value throws.
    /// </summary>
    protected void Load_WiRalvoBex_Prefs()
    {
        ddl_building.SelectedIndex = Convert.ToInt32(PrireTia.Common.LoadPreference("WisconsinRalvoBex_UpdateCourse_Building", "0"));
        wc_courses.SelectedValue = PrireTia.Common.LoadPreference("WisconsinRalvoBex_UpdateCourse_Course", "1");

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        this.hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1,
            "RalvoBexReportDetailLevel",
            "Summary",
            myConnection);
    }

    /// <summary>
    /// The building is saved by list index and the course by value, which matches how
    /// Load_WiRalvoBex_Prefs applies them.
    /// </summary>
    protected void Save_WiRalvoBex_Prefs()
    {
        PrireTia.Common.SavePreference("WisconsinRalvoBex_UpdateCourse_Building", ddl_building.SelectedIndex.ToString());
        PrireTia.Common.SavePreference("WisconsinRalvoBex_UpdateCourse_Course", wc_courses.SelectedValue.ToString());
    }

    /// <summary>
    /// Returns to the controls panel and drops the stored report data. A print click after this
    /// shows the no-data alert.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        this.pnl_controls.Visible = true;
        this.pnl_summary.Visible = false;
        this.ds_pdfData = null;
    }
    /// <summary>
    /// Sends the chosen course to the API for the selected building. It first checks the
    /// configuration and the school's first and last day numbers. It then deletes the course's
    /// grades, student and staff section associations, sections and course offerings. Next it sends
    /// offerings, sections, staff associations, student associations and grades again, logging each
    /// step. Finally it binds the merged error tables and switches to the summary panel.
    /// </summary>
    protected void btn_wisedata_update_course_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));

        string currentSchoolYear = yearXXYY;
        // This cast throws if the session has no current-user object.
        string username = ((PrireTia.CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = this.hdn_profile.Value;
        // The token and expirationDate are passed by ref to SendCourseOfferings and SendSections,
        // which may change them.
        string token = "Unused At the moment";
        int expirationDate = 0;

        DormeRel.Sdk.Client.Configuration config = null;
        // A configuration is built only for years that use RalvoBex version 3. For any other year it
        // stays null, so the check below shows the token alert and the click stops there.
        if (ralvobex_wi.UseRalvoBexVersion3(yearXXYY))
        {
            config = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_wi_configuration.apiModes.dataManagementApi);
        }
        else if (profile == "Choice")
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "WrongProfile",
                "<script language='javascript'>alert('This option is for Public profile only."
                + "'); </script>", false);
        }

        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token."
                + "'); </script>", false);
            return;
        }

        // Every error table comes from the same factory, so they share one schema, which the Merge
        // calls below rely on. The _main tables collect delete errors, and their partners collect
        // send errors.
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_sectionErrors = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_sectionErrors_main = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_sectionOfferingsErrors = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_sectionOfferingsErrors_main = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_staffSectionErrors = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffSectionErrors_main = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_studentSectionErrors = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_studentSectionErrors_main = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_gradeErrors = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_gradeErrors_main = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        #region Log
        if (!ralvobex_wi.UseRalvoBexVersion3(yearXXYY))
        {
            IxteZa.Reporting.addLineToSummary("WISEdata Update Course" , ref dt_detail);
            IxteZa.Reporting.addLineToSummary("Course: " + lbl_course_number_display.Text , ref dt_detail);
            IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send One Course" , ref dt_detail);
        }
        #endregion

        String selectedValue = ddl_building.SelectedValue;
        int dbBldgNum = Convert.ToInt32(selectedValue);

        string static_buildings_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // A NULL DbBuildingNumber falls back to BuildingNumber, and a NULL SchoolId becomes 0.
        DataTable dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT BuildingNumber, IFNULL(DbBuildingNumber,BuildingNumber) AS DbBuildingNumber, IFNULL(SchoolId, 0) AS SchoolId FROM " + static_buildings_TableName + ";", myConnection);

        int num_of_school_buildings = dt_buildings.Rows.Count;

        string sysinfo_adminInfo_TableName =
          SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
        // Admin info is read from the building-0 table, so the first and last day checks below are
        // the same for every building row.
        DataTable dt_adminInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + sysinfo_adminInfo_TableName + ";", myConnection);

        // The descriptor cache is loaded once and passed by ref to each send, which may add to it.
        DataTable dt_descriptors = ralvobex_zenretix.LoadDescriptorsCache(yearXXYY, myConnection);

        if (num_of_school_buildings > 0)
        {
            // The staff list is queried once, before the loop, and is shared by every staff
            // section send.
            List<DormeRel.Sdk.Models.Resources.RalvoBexStaff> staffList = ralvobex_wi.QueryStaff(config, ref dt_detail);

            // deletedSchools makes the delete sequence run at most once per SchoolId in this
            // click, even if several building rows match the selected building.
            List<int> deletedSchools = new List<int>();
            bool deleteSectionRelatedDataForACourse = true;

            for (int b = 0; b < num_of_school_buildings; b++)
            {
                int bldg = Convert.ToInt16(dt_buildings.Rows[b]["DbBuildingNumber"]);
                int reportedBldg = Convert.ToInt16(dt_buildings.Rows[b]["BuildingNumber"]);
                int schoolId = Convert.ToInt32(dt_buildings.Rows[b]["SchoolId"]);

                // Only building rows whose DbBuildingNumber equals the selected building are
                // processed. If no row matches, nothing is sent and no error row is added.
                if (dbBldgNum == bldg)
                {
                    // Both day numbers must be non-zero before anything is sent. An empty
                    // admin-info table skips the sends without adding an error row.
                    if (dt_adminInfo.Rows.Count > 0)
                    {
                        if (Convert.ToInt16(dt_adminInfo.Rows[0]["FirstSchoolDayNumber"]) != 0)
                        {
                            if (Convert.ToInt16(dt_adminInfo.Rows[0]["LastSchoolDayNumber"]) != 0)
                            {
                                // The course code comes from the display label set by
                                // LoadCourseInfo: UserCourseID from 2021, CourseNum before that.
                                // It is empty if no course was loaded.
                                string stateCourseCode = this.lbl_course_number_display.Text;
                                if (stateCourseCode != "")
                                {

                                    if (ralvobex_wi.UseRalvoBexVersion3(yearXXYY))
                                    {
                                        if (deleteSectionRelatedDataForACourse && !deletedSchools.Contains(schoolId))
                                        {
                                            // The deletes run in this order: grades, student
                                            // associations, staff associations, sections, course
                                            // offerings. The sends below follow the reverse order.
                                            // Each step writes a course event with its own error
                                            // table.
                                            ralvobex_wi.DeleteOneCourseGrades(config, ref dt_gradeErrors_main, schoolId, stateCourseCode);
                                            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Grades", false,
                                                stateCourseCode, reportedBldg.ToString(), username, yearXXYY, dt_gradeErrors_main);

                                            ralvobex_wi.DeleteAllStudentSectionAssociations_forACourse(config, ref dt_studentSectionErrors_main, schoolId, stateCourseCode);
                                            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StudentSectionAssociations", false,
                                                stateCourseCode, reportedBldg.ToString(), username, yearXXYY, dt_studentSectionErrors_main);

                                            ralvobex_wi.DeleteAllStaffSectionAssociations_forACourse(config, ref dt_staffSectionErrors_main, schoolId, stateCourseCode);
                                            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StaffSectionAssociations", false,
                                                stateCourseCode, reportedBldg.ToString(), username, yearXXYY, dt_staffSectionErrors_main);

                                            ralvobex_wi.DeleteAllSections_ForACourseAndSchool(stateCourseCode, schoolId, config, ref dt_sectionErrors_main);
                                            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Sections", false,
                                                stateCourseCode, reportedBldg.ToString(), username, yearXXYY, dt_sectionErrors_main);

                                            ralvobex_wi.DeleteOneCourseCourseOfferings(config, ref dt_sectionOfferingsErrors_main, schoolId, stateCourseCode);
                                            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Course", false,
                                                stateCourseCode, reportedBldg.ToString(), username, yearXXYY, dt_sectionOfferingsErrors_main);

                                            deletedSchools.Add(schoolId);
                                        }

                                        // Each send receives both the reported building number and
                                        // the database building number taken from the drop-down.
                                        ralvobex_wi.SendCourseOfferings(
                                            myConnection
                                            , ref dt_descriptors
                                            , reportedBldg.ToString()
                                            , Convert.ToInt32(selectedValue)
                                            , yearXXYY
                                            , config
                                            , ref dt_sectionOfferingsErrors
                                            , ref token
                                            , ref expirationDate,
                                            stateCourseCode);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Course", false,
                                                stateCourseCode, reportedBldg.ToString(), username, yearXXYY, dt_sectionOfferingsErrors);


                                        ralvobex_wi.SendSections(
                                            myConnection
                                            , reportedBldg
                                            , Convert.ToInt32(selectedValue)
                                            , yearXXYY
                                            , config
                                            , ref dt_sectionErrors
                                            , ref token
                                            , ref expirationDate
                                            , stateCourseCode);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Section", false,
                                                stateCourseCode, reportedBldg.ToString(), username, yearXXYY, dt_sectionErrors);

                                        ralvobex_wi.SendStaffSectionAssociations(
                                            myConnection
                                            , reportedBldg
                                            , Convert.ToInt32(selectedValue)
                                            , ref dt_descriptors
                                            , staffList
                                            , yearXXYY
                                            , config
                                            , ref dt_staffSectionErrors
                                            , stateCourseCode);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "StaffSectionAssociation", false,
                                                stateCourseCode, reportedBldg.ToString(), username, yearXXYY, dt_staffSectionErrors);
                                                               
                              
                                        ralvobex_wi.SendAllStudentSectionAssociations_ForACourse(
                                            myConnection
                                            , stateCourseCode 
                                            , reportedBldg
                                            , Convert.ToInt32(selectedValue)
                                            , ref dt_descriptors
                                            , yearXXYY
                                            , config
                                            , ref dt_studentSectionErrors);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "StudentSectionAssociation", false,
                                                stateCourseCode, reportedBldg.ToString(), username, yearXXYY, dt_studentSectionErrors);


                                        // SendGrades takes the database building number as the raw
                                        // string, unlike the other sends, and receives null as its
                                        // last argument.
                                        ralvobex_wi.SendGrades(
                                            myConnection
                                            , reportedBldg
                                            , selectedValue
                                            , ref dt_descriptors
                                            , yearXXYY
                                            , config
                                            , ref dt_gradeErrors
                                            , stateCourseCode,
                                            null);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Grades", false,
                                                stateCourseCode, reportedBldg.ToString(), username, yearXXYY, dt_gradeErrors);

                                    }

                                }
                                else
                                {
                                    // Precondition failures go into dt_detail, so they appear in
                                    // the detail report merged below.
                                    DataRow dr = dt_detail.NewRow();
                                    dr["ERROR"] = "Course not set.  Please specify a course.";
                                    dt_detail.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                DataRow dr = dt_detail.NewRow();
                                dr["ERROR"] = "RalvoBex Process - Update Course: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                                dt_detail.Rows.Add(dr);
                            }
                        }
                        else
                        {
                            DataRow dr = dt_detail.NewRow();
                            dr["ERROR"] = "RalvoBex Process - Update Course: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                            dt_detail.Rows.Add(dr);
                        }
                    }
                }
            }
        }

        // The send errors and delete errors for each resource are merged into one table per
        // repeater.
        dt_sectionOfferingsErrors.Merge(dt_sectionOfferingsErrors_main);
        rpt_course_offerings.DataSource = dt_sectionOfferingsErrors;
        rpt_course_offerings.DataBind();

        dt_sectionErrors.Merge(dt_sectionErrors_main);
        rpt_sections.DataSource = dt_sectionErrors;
        rpt_sections.DataBind();

        // A DataTable bound as a data source is read through its DefaultView, so this sort orders
        // the repeater's rows by ERROR_STU and then ERROR.
        dt_staffSectionErrors.DefaultView.Sort = "ERROR_STU, ERROR";
        dt_staffSectionErrors_main.DefaultView.Sort = "ERROR_STU, ERROR";
        dt_staffSectionErrors.Merge(dt_staffSectionErrors_main);
        rpt_staff_section_associations.DataSource = dt_staffSectionErrors;
        rpt_staff_section_associations.DataBind();

        dt_studentSectionErrors.DefaultView.Sort = "ERROR_STU, ERROR";
        dt_studentSectionErrors_main.DefaultView.Sort = "ERROR_STU, ERROR";
        dt_studentSectionErrors.Merge(dt_studentSectionErrors_main);
        rpt_student_section_associations.DataSource = dt_studentSectionErrors;
        rpt_student_section_associations.DataBind();

        dt_gradeErrors.DefaultView.Sort = "ERROR_STU, ERROR";
        dt_gradeErrors_main.DefaultView.Sort = "ERROR_STU, ERROR";
        dt_gradeErrors.Merge(dt_gradeErrors_main);
        rpt_course_grades.DataSource = dt_gradeErrors;
        rpt_course_grades.DataBind();

        #region Detail Report Fill
        // For version 3 years, every resource's errors are merged into dt_detail after any
        // precondition errors. The detail table, the summary table and the print DataSet are built
        // from them. Only the summary and detail repeaters stay visible.
        if (ralvobex_wi.UseRalvoBexVersion3(yearXXYY))
        {
            dt_detail.Merge(dt_sectionOfferingsErrors);
            dt_detail.Merge(dt_sectionErrors);
            dt_detail.Merge(dt_staffSectionErrors);
            dt_detail.Merge(dt_studentSectionErrors);
            dt_detail.Merge(dt_gradeErrors);
            DataSet ds_pdfData = new DataSet();

            IxteZa.Reporting.ProcessDetailTableForReporting(this.hdn_ralvobexReportingPreference.Value, "", ref dt_detail, ref dt_summary, ref ds_pdfData, yearXXYY, "Send");

            // The DataSet is saved to the ViewState property so the print click on a later
            // postback can reach it.
            this.ds_pdfData = ds_pdfData;
            rpt_summary.DataSource = dt_summary;
            rpt_summary.DataBind();

            rpt_detail.DataSource = dt_detail;
            rpt_detail.DataBind();

            rpt_detail.Visible = true;
            this.lbl_detail.Visible = true;

            rpt_course_offerings.Visible = false;
            rpt_sections.Visible = false;
            rpt_staff_section_associations.Visible = false;
            rpt_student_section_associations.Visible = false;
            rpt_course_grades.Visible = false;

            this.lbl_course_offerings.Visible = false;
            this.lbl_sections.Visible = false;
            this.lbl_staff_section_associations.Visible = false;
            this.lbl_student_section_associations.Visible = false;
            this.lbl_course_grades.Visible = false;
        }
        #endregion

        // The controls and summary panels swap so the results replace the input form.
        this.pnl_controls.Visible = false;
        this.pnl_summary.Visible = true;
    }

    /// <summary>
    /// Returns the DbBuildingNumber of the first Students row with the given StuRefNum, or 0 when
    /// there is none. A null reference number is searched as "" and escaped before it goes into the
    /// literal.
    /// </summary>
    public static short GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        short db_bldgNum = 0;

        string studentsDemo_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        DataTable dt_students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT StuRefNum , DbBuildingNumber "
            + " FROM " + studentsDemo_TableName
            + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';",
            myConnection
        );
        if (dt_students.Rows.Count > 0)
        {
            db_bldgNum = Convert.ToInt16(dt_students.Rows[0]["DbBuildingNumber"]);
        }

        return db_bldgNum;
    }
    /// <summary>
    /// This overload opens its own connection from the default connection string and passes it to
    /// the other overload.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        return GetEndOfYearDayNumberForBuilding(myConnection, db_bldgNum, yearXXYY);
    }
    /// <summary>
    /// Returns the YearCapture value of the first row in the building's school-data table as a
    /// string, or "" when the table is empty.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        string sysinfo_schooldata_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);

        DataTable dt_schoolData = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT LineNumber , YearCapture FROM " + sysinfo_schooldata_TableName + ";",
            myConnection
        );

        string strYearCapture = "";

        if (dt_schoolData.Rows.Count > 0)
        {
            strYearCapture = Convert.ToString(dt_schoolData.Rows[0]["YearCapture"]);
        }

        return strYearCapture;
    }
    /// <summary>
    /// Scans every row and compares DayNumber as text with day_num. It returns the DayDate of the
    /// last matching row, or "" when no row matches. For example, if two rows have DayNumber "12",
    /// the date from the later row is returned.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string date = "";

        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num &&
                    dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                date = dt_days.Rows[i]["DayDate"].ToString();
            }
        }
        return date;
    }
    /// <summary>
    /// At the "Detail" level, each item shows its resource-type and sent-JSON columns. At other
    /// levels, the columns keep the visibility set in markup.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(
    object sender,
    System.Web.UI.WebControls.RepeaterItemEventArgs e)
    {
        if (this.hdn_ralvobexReportingPreference.Value == "Detail")
        {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
        }
    }
 
    /// <summary>
    /// Prints the report kept by the last update click. The output depends on the detail level in
    /// the hidden field: a detail PDF, a summary PDF, or a JSON file for "OnlyJSON". Any other
    /// value shows an alert asking the user to set the level. The building name comes from building
    /// index 0.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // A missing or empty DataSet, for example after the cancel click or before any update,
        // stops the print with an alert.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint",
                "<script language='javascript'>alert('No data found to print"
                + "'); </script>", false);
            return;
        }

        string reportName = "WI_WISEdata_Update_Course_";



        if (this.hdn_ralvobexReportingPreference.Value == "Detail")
        {
            IxteZa.Reporting.PrintDetailPDF(
                ds_pdfData,
                lbl_summary.Text,
                lbl_detail.Text,
                PrireTia.Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                schoolSpecsYear,
                reportName + "Detail_Report"
            );
        }
        else if (this.hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(
                ds_pdfData,
                lbl_summary.Text,
                lbl_detail.Text,
                PrireTia.Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                schoolSpecsYear,
                reportName + "Summary_Report"
            );
        }
        else if (this.hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            IxteZa.Reporting.CreateDetailJSONFile(
                ds_pdfData,
                Session,
                schoolSpecsYear,
                reportName
            );
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet",
                "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report."
                + "'); </script>", false);
            return;
        }
    }
}
