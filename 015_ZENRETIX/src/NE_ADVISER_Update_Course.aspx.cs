/*
 * Lets a user with privilege 7 pick a building and one course, then pushes that course's records
 * to RalvoBex and shows the results. The first load reads the enabled vendor 5 integration row,
 * fills the building list, restores saved selections, flags terms with no dates and binds the
 * recent event log. Changing the building or course reloads course data and saves the choice as
 * preferences, and the course box fetches up to 150 matches on demand. The update button can
 * delete the course's existing records, then sends offerings, sections, associations, grades and
 * optional attendance events. It merges every response into a summary and a print DataSet, which
 * is later rendered as PDF or JSON.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TelmeLio;
using SolviVex;
using PrireTia;
using GalmeNia;
using IxteZa;
using DalmeVia;
using MelbeLix;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Client;
using PrinoTec;
using MelbeLix.Sdk.Model;
using System.Net.Http;
using Newtonsoft.Json;
using MySql.Data;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using Ionic.Zip;

public partial class NE_ADVISER_Update_Course : System.Web.UI.Page
{
    /// <summary>
    /// Registers the update, cancel and print buttons for full postbacks even when they sit inside
    /// an update panel. The send and the print download therefore return a whole response rather
    /// than a partial update.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btn_adviser_update_course);
        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(btn_summary_print);

        // Users without privilege 7 are sent to NotAuth.aspx. Response.Redirect ends the current
        // response, so nothing below runs for them.
        if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }
        if (!IsPostBack)
        {
            // Spring year of the school year, read from session. Every handler here reads it the
            // same way, and a missing session value converts to 0.
            short year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Exactly one of the two panels is visible: the pre-certification panel when the year
            // is not certified, and the controls panel when it is.
            pnl_precertification.Visible = !DalmeVia.Certification.IsNebraskaCertified(year_as_of_spring);
            pnl_controls.Visible = DalmeVia.Certification.IsNebraskaCertified(year_as_of_spring);

            // Restores the last building index and course. It runs again below, once the building
            // list holds items.
            Load_WiRalvoBex_Prefs();

            wc_courses.Enabled = true;

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            // Two-digit pair naming the school year, used to pick the year's tables. For example,
            // 2024 gives 24 and 25, so "2425", and 1999 gives "9900".
            string yearXXYY = string.Format("{0:00}{1:00}", year_as_of_spring % 100, (year_as_of_spring + 1) % 100);
            string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

            // Only an enabled row for vendor 5 is read, and only the first returned row is used
            // below.
            DataTable dt_integration_settings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + tablename + " WHERE IsEnabled = 1 AND VendorID = 5;", myConnection);

            string OauthUrl = "";
            string ApiUrl = "";
            string ClientKey = "";
            string ClientSecret = "";
            if (dt_integration_settings.Rows.Count > 0)
            {
                ApiUrl = dt_integration_settings.Rows[0]["ApiUrl"].ToString();

                OauthUrl = dt_integration_settings.Rows[0]["OauthUrl"].ToString();
                ClientKey = dt_integration_settings.Rows[0]["ClientKey"].ToString();
                ClientSecret = dt_integration_settings.Rows[0]["ClientSecret"].ToString();

                Convert.ToBoolean(dt_integration_settings.Rows[0]["IsSpecialEdEnabled"]);
            }

            // An empty value in any of the four RalvoBex settings, or no enabled vendor 5 row, shows
            // a note. The page still loads.
            if (ApiUrl == "" || OauthUrl == "" || ClientKey == "" || ClientSecret == "")
            {
                lbl_update_course_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";

            }

            // Load Building List
            int numOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // Items start at index 1, so index 0 of the building specs is never listed; a session
            // count of 4 lists indices 1, 2 and 3. Each item shows the building name and carries
            // the building number as its value, which later handlers convert to an int.
            for (short i = 1; i < numOfBuildings; i++)
            {
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }

            // Second to load Wi_RalvoBex prefs after base page info has populated.
            Load_WiRalvoBex_Prefs();

            // Reads ddl_building.SelectedValue, so it must follow the list fill and the preference
            // restore. It may disable the update button.
            CheckForMissingTermDates();

            // Show textbox and set focus for Course Numbers
            wc_courses.SelectedIndex = -1;
            // With the selection cleared, the combo box starts empty and has the focus, ready for
            // typing a course number.
            wc_courses.Focus();

            // Report detail level saved under RalvoBexReportDetailLevel, defaulting to "Summary".
            // It is kept in a hidden field because the item-bound handler and the print button
            // both branch on it after postbacks.
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);

            //load ralvobex message table
            rpt_ralvobex_events.DataSource = RalvoBexEvents.LoadRalvoBexEvents(myConnection, yearXXYY, " 1=1 ", 0, 1000);
            // The cancel handler repeats this same load so that the list shows events written by a
            // send.
            rpt_ralvobex_events.DataBind();
        }

    }

    /// <summary>
    /// Course number chosen in the combo box, kept in ViewState so it survives postbacks until
    /// LoadCourseInfo reads it. It returns an empty string, never null, when nothing was stored.
    /// </summary>
    public string pCourseNumber
    {
        get
        {
            string pCourseNumber = (string)ViewState["pCourseNumber"];
            if (pCourseNumber != null)
            {
                return pCourseNumber;
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pCourseNumber"] = value;
        }
    }

    /// <summary>
    /// DataSet built by the last send for printing. It lives in ViewState, so it travels with the
    /// page from the update click to the print click. It is null before any send and after a
    /// cancel.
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
    /// Checks whether any term used by the selected building's scheduled sections lacks a start or
    /// end date. It first clears the label and enables the update button. It then disables the
    /// button and lists the terms when any are found, so a building change re-enables a button that
    /// an earlier building disabled.
    /// </summary>
    protected void CheckForMissingTermDates()
    {
        lbl_term_dates_not_set.Text = "";
        btn_adviser_update_course.Enabled = true;
        short year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", year_as_of_spring % 100, (year_as_of_spring + 1) % 100);
        // Needs a selected building whose value converts to an int.
        DataTable dt_dates = LoadTermDatesForOneBuilding(yearXXYY, Convert.ToInt32(ddl_building.SelectedValue));
        // Missing dates arrive as empty strings because the query wraps them in IFNULL, and that
        // is what this filter matches.
        string expression = "StartDate = '' OR EndDate = ''";
        DataRow[] foundRows;
        foundRows = dt_dates.Select(expression);
        if (foundRows.Length != 0)
        {
            string missingTerms = "";
            foreach (DataRow row in foundRows)
            {
                missingTerms = missingTerms + row["TermCodeDesc"].ToString() + ",";
            }
            // Drops the trailing comma, so "A,B," becomes "A,B".
            if (missingTerms.Length > 0)
            {
                missingTerms = missingTerms.Substring(0, missingTerms.Length - 1);
            }
            lbl_term_dates_not_set.Text = "Please set your term start and end dates for building " + ddl_building.SelectedItem.Text + " for terms: " + missingTerms;
            btn_adviser_update_course.Enabled = false;
        }
    }

    /// <summary>
    /// Returns one row per term code that has at least one section in the building with a matching
    /// row in the year's ScheduleGrades table; the inner joins drop terms without such sections.
    /// Term code 1 is labelled "Year", and other labels come from Static_Terms. Dates use
    /// month/day/year without leading zeros, such as 9/3/2024, and a null date becomes an empty
    /// string.
    /// </summary>
    protected DataTable LoadTermDatesForOneBuilding(string yearXXYY, int dbBldgNum)
    {
        string sqlTermDateTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgNum);
        string sqlStaticTermsTable = "Static_Terms";
        string sscTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string courseSectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);

        // Get the term dates for the current building 
        return DataAccess.RunSqlQuerywithDataTable(" SELECT t.TermCode " +
            ", (CASE WHEN t.TermCode = 1 THEN 'Year' ELSE st.TermCodeDesc END) AS TermCodeDesc " +
            ", IFNULL(DATE_FORMAT(t.StartDate, '%c/%e/%Y'),'') AS StartDate " +
            ", IFNULL(DATE_FORMAT(t.EndDate, '%c/%e/%Y'),'') AS EndDate " +
            " FROM " + sqlTermDateTableName + " t " +
            " JOIN " + courseSectionsTablename + " cs " +
            " ON cs.TermCode = t.TermCode " +
            " JOIN " + sscTableName + " sg " +
            "  ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
            " JOIN " + sqlStaticTermsTable + " st " +
            "  ON t.TermCode = st.TermCode " +
            " GROUP BY t.TermCode;");
    }

    /// <summary>
    /// Saves the current building index and course before reloading. It then rebuilds the course
    /// list for the new building, which selects its first course, and rechecks term dates for that
    /// building.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        string db_bldg_num = ddl_building.SelectedValue;

        Save_WiRalvoBex_Prefs();

        LoadCourseList(db_bldg_num);

        CheckForMissingTermDates();
    }

    /// <summary>
    /// Only a non-empty selection replaces pCourseNumber and reloads the course labels. The box
    /// text is then cleared and focused for the next search, the panel is refreshed, and the
    /// selection is saved as preferences.
    /// </summary>
    protected void wc_courses_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        Lic_Specs.CurrentBuildingSpecs();
        string db_bldg_num = ddl_building.SelectedValue;

        if (wc_courses.SelectedValue != "")
        {
            pCourseNumber = wc_courses.SelectedValue;
            LoadCourseInfo(db_bldg_num);
        }
        wc_courses.Text = "";
        wc_courses.Focus();
        update_panel_export_info.Update();

        Save_WiRalvoBex_Prefs();
    }


    /// <summary>
    /// Runs as the user types in the combo box. The typed text passes through StringCleaner and is
    /// used as a filter, returning at most 150 courses for the selected building, shown by name
    /// with the course number as the value.
    /// </summary>
    protected void wc_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT 150";
        string buildingNum = ddl_building.SelectedValue;

        DataTable dt_course_list = LoadCourseList(limit, Common_thread_safe.StringCleaner(e.Text), buildingNum);

        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";

        wc_courses.DataSource = dt_course_list;
        wc_courses.DataBind();

        update_panel_export_info.Update();
    }

    /// <summary>
    /// Fills the course labels from the row whose CourseNum equals pCourseNumber, escaped for
    /// MySQL. When no row matches, the labels keep their previous values.
    /// </summary>
    protected void LoadCourseInfo(string building_number)
    {
        string courses_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(building_number));

        Lic_Specs.CurrentBuildingSpecs();
        short year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt_courses = DataAccess.RunSqlQuerywithDataTable("SELECT c.CourseNum" +
            ", c.UserCourseID" +
            ", c.CourseNum AS CourseNumDisplay" +
            ", c.UserCourseID AS CourseNumDisplay_21" +
            ", c.CourseName" +
            ", c.Weight" +
            ", c.GradCreditVal" +
            ", c.GpaVal" +
            ", c.IsHonorRoll" +
            ", c.IsReportCard" +
            ", c.IsTermExam" +
            ", c.BlockLength+1 AS BlockLength" +
            ", c.GradingScale" +
            ", c.CourseTermType" +
            ", c.ScedCode" +
            ", c.RalvoBexCourseCode" +
            ", c.AltCourseID" +
            ", c.CourseComment" +
            ", c.LongCourseName" +
            ", c.UpdateDate " +
            " FROM " + courses_table_name + " c " +
            " WHERE c.CourseNum = '" + MySqlHelper.EscapeString(pCourseNumber) + "';");

        if (dt_courses.Rows.Count > 0)
        {
            lbl_course_number.Text = dt_courses.Rows[0]["CourseNum"].ToString();
            // Before 2021 the shown number is CourseNum; from 2021 it is UserCourseID. The update
            // button sends whatever this label holds, so this choice also decides the course
            // number sent to RalvoBex.
            if (year_as_of_spring < 2021)
            {
                lbl_course_number_display.Text = dt_courses.Rows[0]["CourseNumDisplay"].ToString();
            }
            else
            {
                lbl_course_number_display.Text = dt_courses.Rows[0]["CourseNumDisplay_21"].ToString();
            }
            txt_course_name.Text = dt_courses.Rows[0]["CourseName"].ToString();
            txt_update_date.Text = dt_courses.Rows[0]["UpdateDate"].ToString();
        }

        update_panel_export_info.Update();
        wc_courses.Text = "";
    }

    /// <summary>
    /// Searches the building's courses in up to three passes, each run only when the previous one
    /// returned no rows. The first pass matches the text against name or number, the second against
    /// the SCED code, and the third is filtered on blank or null names. Every pass returns
    /// CourseNum, CourseNumDisplay, CourseNumSort and CourseName, sorted by CourseNumSort and
    /// capped by the limit string.
    /// </summary>
    protected DataTable LoadCourseList(string limit, string expression, string buildingNum)
    {
        string courses_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(buildingNum));
        short year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // A null filter becomes an empty string, which turns each LIKE into '%%' and so matches
        // every non-null value.
        expression = MySqlHelper.EscapeString(expression ?? "");

        string sql = "";
        string query_where = "";
        // From 2021 the search matches UserCourseID, sorts it as a signed number so 9 comes before
        // 10, and leaves out courses with no name. Earlier years match CourseNum and list unnamed
        // courses as '*Available Course*'.
        if (year_as_of_spring >= 2021)
        {
            query_where = "WHERE (CourseName LIKE '%" + expression + "%' OR UserCourseID LIKE '%" + expression + "%') ";
            // With a limit of "LIMIT 150", the statement ends in "ORDER BY CourseNumSort LIMIT
            // 150;".
            sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                ", UserCourseID AS CourseNumDisplay" +
                ", CAST(UserCourseID AS SIGNED) AS CourseNumSort" +
                ", CourseName " +
                " FROM " + courses_table_name +
                " " + query_where + " AND CourseName IS NOT NULL " +
                " AND CourseName <> '' " +
                " ORDER BY CourseNumSort " + limit + ";";
        }
        else
        {
            query_where = "WHERE (CourseName LIKE '%" + expression + "%' OR CourseNum LIKE '%" + expression + "%') ";
            sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                ", CAST(CourseNum AS CHAR) AS CourseNumDisplay" +
                ", CourseNum AS CourseNumSort" +
                ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName " +
                " FROM " + courses_table_name +
                " " + query_where + " ORDER BY CourseNumSort " + limit + ";";
        }

        DataTable dt_course_list = DataAccess.RunSqlQuerywithDataTable(sql);

        if (dt_course_list.Rows.Count == 0)
        {
            // Second pass, run only when the first found nothing: the same text is matched against
            // the SCED code, with the same year-dependent columns.
            query_where = "WHERE (SCEDCode LIKE '%" + expression + "%') ";
            if (year_as_of_spring >= 2021)
            {
                sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                    ", UserCourseID AS CourseNumDisplay" +
                    ", CAST(UserCourseID AS SIGNED) AS CourseNumSort" +
                    ", CourseName " +
                    " FROM " + courses_table_name +
                    " " + query_where + " AND CourseName IS NOT NULL " +
                    " AND CourseName <> '' " +
                    " ORDER BY CourseNumSort " + limit + ";";
            }
            else
            {
                sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                    ", CAST(CourseNum AS CHAR) AS CourseNumDisplay" +
                    ", CourseNum AS CourseNumSort" +
                    ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName " +
                    " FROM " + courses_table_name +
                    " " + query_where + " ORDER BY CourseNumSort " + limit + ";";

            }
            dt_course_list = DataAccess.RunSqlQuerywithDataTable(sql);
        }

        if (dt_course_list.Rows.Count == 0)
        {
            // Last pass, reached only when both searches found nothing. Its filter starts from
            // courses whose name is blank or null.
            query_where = "WHERE (CourseName = '' OR CourseName IS NULL) ";
            if (year_as_of_spring >= 2021)
            {
                sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                    ", UserCourseID AS CourseNumDisplay" +
                    ", CAST(UserCourseID AS SIGNED) AS CourseNumSort" +
                    ", CourseName " +
                    " FROM " + courses_table_name +
                    " " + query_where + " AND CourseName IS NOT NULL " +
                    " AND CourseName <> '' " +
                    " ORDER BY CourseNumSort " + limit + ";";
            }
            else
            {
                sql = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                    ", CAST(CourseNum AS CHAR) AS CourseNumDisplay" +
                    ", CourseNum AS CourseNumSort" +
                    ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName " +
                    " FROM " + courses_table_name +
                    " " + query_where + " ORDER BY CourseNumSort " + limit + ";";

            }
            dt_course_list = DataAccess.RunSqlQuerywithDataTable(sql);
        }

        return dt_course_list;
    }

    /// <summary>
    /// Unfiltered load of the first 150 courses into the combo box, selecting the first one. With
    /// no courses, the selected value is set to an empty string.
    /// </summary>
    protected void LoadCourseList(string buildingNum)
    {
        string limit = "LIMIT 150";
        DataTable dt_course_list = LoadCourseList(limit, "", buildingNum);

        string ssaCourseNum = "";
        if (dt_course_list.Rows.Count > 0)
        {
            ssaCourseNum = dt_course_list.Rows[0]["CourseNum"].ToString();
        }

        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";

        wc_courses.DataSource = dt_course_list;
        wc_courses.DataBind();

        // Set init id based on first course in database
        wc_courses.SelectedValue = ssaCourseNum;
        update_panel_export_info.Update();
    }

    protected void EnableDisableUpdateButton()
    {
        string course_name = txt_course_name.Text;
        btn_adviser_update_course.Enabled = course_name != "";
    }

    /// <summary>
    /// Reads the saved building index (default "0") and course value (default "1") using the same
    /// keys Save_WiRalvoBex_Prefs writes. The building is restored by its position in the list, not
    /// by building number.
    /// </summary>
    protected void Load_WiRalvoBex_Prefs()
    {
        ddl_building.SelectedIndex = System.Convert.ToInt32(Common.LoadPreference("WisconsinRalvoBex_UpdateCourse_Building", "0"));
        wc_courses.SelectedValue = Common.LoadPreference("WisconsinRalvoBex_UpdateCourse_Course", "1");
    }

    /// <summary>
    /// Stores the building's list position and the course box's selected value. It is called before
    /// a building's course list is rebuilt and after a course is chosen.
    /// </summary>
    protected void Save_WiRalvoBex_Prefs()
    {
        Common.SavePreference("WisconsinRalvoBex_UpdateCourse_Building", ddl_building.SelectedIndex.ToString());
        Common.SavePreference("WisconsinRalvoBex_UpdateCourse_Course", wc_courses.SelectedValue.ToString());
    }

    /// <summary>
    /// Returns from the summary to the controls and drops the print DataSet, so a later print finds
    /// nothing. It also rebinds the event log so records written by the send appear.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", year_as_of_spring % 100, (year_as_of_spring + 1) % 100);

        rpt_ralvobex_events.DataSource = RalvoBexEvents.LoadRalvoBexEvents(myConnection, yearXXYY, " 1=1 ", 0, 1000);
        rpt_ralvobex_events.DataBind();
    }

    /// <summary>
    /// Sends the loaded course for the selected building to RalvoBex. It needs a version 3
    /// configuration, a non-empty course label, and nonzero first and last school days; otherwise
    /// it records a message instead. With all of these, it runs the optional deletes and then the
    /// sends for each building row mapped to the selected building, logging each step as a RalvoBex
    /// course event and merging its responses. It ends by switching to the summary panel.
    /// </summary>
    protected void btn_adviser_update_course_Click(object sender, EventArgs e)
    {

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", year_as_of_spring % 100, (year_as_of_spring + 1) % 100);
        // User name written with every logged event. The session must hold a CurrentUserSettings
        // object under currUserObject.
        string currentUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // This token and the count below are passed by reference to the offering and section
        // sends, which may update them across buildings.
        string WI_ACCESS_TOKEN = "";

        int numOfFTESentLastDay = 0;

        // Descriptor cache for the year, passed by reference to the association and attendance
        // sends.
        DataTable dt_descriptors = ralvobex_zenretix.LoadDescriptorsCache(yearXXYY, myConnection);

        #region RalvoBex 3 OpenAPI Initialization
        MelbeLix.Sdk.Client.Configuration openApiMainConfiguration = null;
        // A data management configuration is only built for RalvoBex version 3 years. In any other
        // year it stays null, the alert below is shown, and the send stops.
        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            openApiMainConfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }

        if (openApiMainConfiguration == null)
        {
            // The alert is registered and the method returns before any panel is switched, so the
            // controls stay on screen.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        #endregion

        // Four-digit year taken from the second pair of yearXXYY; for example, "2425" gives
        // "2025".
        string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
        string building_settings_table = "building_settings";
        string dbBuildingNum = ddl_building.SelectedValue;
        // Two building settings are fetched for that year and the selected building, but only the
        // section attendance one is read below.
        DataTable dt_settings = DataAccess.RunSqlQuerywithDataTable("SELECT UserRecordNumber, SettingName , Value, Details FROM "
                        + building_settings_table + " WHERE YearAsOfSpring = " + yearAsOfSpring + " AND DbBuildingNumber = " + dbBuildingNum
                        + " AND SettingName IN ('RalvoBex_Building_StudentSectionAttendance', 'RalvoBex_Building_StudentSchoolAttendance');");

        bool ralvobex_studentSectionAttEvents_bldg_zeroFill = false;
        string expression;
        expression = "SettingName = 'RalvoBex_Building_StudentSectionAttendance'";
        DataRow[] foundRows;
        foundRows = dt_settings.Select(expression);
        if (foundRows.Length != 0)
        {
            // The setting is stored as an integer: "1" turns attendance sending on and "0" leaves
            // it off. Without the row it stays off.
            ralvobex_studentSectionAttEvents_bldg_zeroFill = Convert.ToBoolean(Convert.ToInt32(foundRows[0]["Value"]));
        }
        // All response tables come from the same factory, so they share one schema and can be
        // merged into dt_deleteResponses. That table gathers the rows from both deletes and sends,
        // while dt_response holds the summary lines and error rows.
        DataTable dt_response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_deleteStaffSSA_Response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_course_offering_response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_sections_response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_StaffSectionAssoc_response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ssa_response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_StudentSectionEventResponse = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_grades_response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_deleteSSA_Response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_deleteCO_Response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_deleteSE_Response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_deleteSSE_Response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_deleteGr_Response = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_deleteResponses = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet ds_pdf = new DataSet();

        // Every delete and send receives this display label, not the internal course number. An
        // empty label skips all processing and adds a prompt to the summary.
        string course_number = lbl_course_number_display.Text;
        string ralvobexProcessType = "";
        if (course_number != "")
        {
            #region Process data for each building within LN

            if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
            {
                // Header text for the version 3 report, with <BR> tags splitting it into lines.
                // For course 101 without deletes it reads "ADVISER Update Course <BR> Course:
                // 101<BR>RalvoBex Process - Send One Course".
                ralvobexProcessType = "ADVISER Update Course <BR> "
                                    + "Course: " + lbl_course_number_display.Text
                                    + "<BR>RalvoBex Process -"
                                    + (cb_do_deletes.Checked ? " Delete existing records then " : "")
                                    + " Send One Course";
            }
            else
            {
                // In other years, the same header lines go straight into the summary table.
                IxteZa.Reporting.addLineToSummary("ADVISER Update Course", ref dt_response, true);
                IxteZa.Reporting.addLineToSummary("Course: " + lbl_course_number_display.Text, ref dt_response, true);
                IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send One Course", ref dt_response, true);
            }

            int current_building = Convert.ToInt32(ddl_building.SelectedValue);
            string sqlBuildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // Every building row for the year. A null DbBuildingNumber falls back to
            // BuildingNumber and a null SchoolId becomes 0, so a building without a state id can
            // be detected below.
            DataTable dt_building = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT BuildingNumber " +
                ", IFNULL(DbBuildingNumber,BuildingNumber) AS DbBuildingNumber" +
                ", IFNULL(SchoolId, 0) AS SchoolId FROM " + sqlBuildingTable + ";", myConnection);

            int buildingCount = dt_building.Rows.Count;

            string tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);

            // First and last school day numbers from the admin table for building 0. Both must be
            // nonzero to send, and a zero adds the matching error row. An empty table adds no row
            // and sends nothing.
            DataTable dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tablename + ";", myConnection);
            if (dt1.Rows.Count > 0)
            {

                if (Convert.ToInt16(dt1.Rows[0]["FirstSchoolDayNumber"]) != 0)
                {
                    if (Convert.ToInt16(dt1.Rows[0]["LastSchoolDayNumber"]) != 0)
                    {
                        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
                        {
                            // Deletes run only when the checkbox is ticked, and they come before
                            // any send. They go in the reverse of the send order below: attendance
                            // events, grades, student associations, staff associations, sections,
                            // then course offerings.
                            if (cb_do_deletes.Checked)
                            {
                                if (buildingCount > 0)
                                {
                                    for (int i = 0; i < buildingCount; i++)
                                    {
                                        #region Delete Existing Records
                                        int bldg_sid = Convert.ToInt32(dt_building.Rows[i]["SchoolId"]);
                                        int dbBuildingNum2 = Convert.ToInt16(dt_building.Rows[i]["DbBuildingNumber"]);
                                        int first_bldg_number = Convert.ToInt32(dt_building.Rows[i]["BuildingNumber"]);
                                        string db_first_bldg_number = (first_bldg_number).ToString();

                                        // Several building rows may share the selected
                                        // DbBuildingNumber. Each such row with a nonzero SchoolId
                                        // gets its own delete run, while rows with SchoolId 0 are
                                        // passed over here without a message.
                                        if (current_building == dbBuildingNum2)
                                        {
                                            if (bldg_sid != 0)
                                            {
                                                ralvobex_ne.DeleteAllStudentSectionAttendanceEvents_ForACourseAndSchool(course_number, bldg_sid, openApiMainConfiguration, ref dt_deleteSSE_Response);
                                                PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StudentSectionAttendanceEvents", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_deleteSSE_Response);
                                                dt_deleteResponses.Merge(dt_deleteSSE_Response);
                                                ralvobex_ne.DeleteAllGrades_ForACourseAndSchool(course_number, bldg_sid, openApiMainConfiguration, ref dt_deleteGr_Response);
                                                PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Grades", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_deleteGr_Response);
                                                dt_deleteResponses.Merge(dt_deleteGr_Response);
                                                ralvobex_ne.DeleteAllStudentSectionAssociations_ForACourseAndSchool(course_number, bldg_sid, openApiMainConfiguration, ref dt_deleteSSA_Response);
                                                PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StudentSectionAssociations", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_deleteSSA_Response);
                                                dt_deleteResponses.Merge(dt_deleteSSA_Response);
                                                ralvobex_ne.DeleteAllStaffSectionAssociations_ForACourseAndSchool(course_number, bldg_sid, openApiMainConfiguration, ref dt_deleteStaffSSA_Response);
                                                PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StaffSectionAssociations", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_deleteStaffSSA_Response);
                                                dt_deleteResponses.Merge(dt_deleteStaffSSA_Response);
                                                ralvobex_ne.DeleteAllSections_ForACourseAndSchool(course_number, bldg_sid, openApiMainConfiguration, ref dt_deleteSE_Response);
                                                PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Sections", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_deleteSE_Response);
                                                dt_deleteResponses.Merge(dt_deleteSE_Response);
                                                ralvobex_ne.DeleteAllCourseOfferings_ForACourseAndSchool(course_number, bldg_sid, openApiMainConfiguration, ref dt_deleteCO_Response);
                                                PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Course", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_deleteCO_Response);
                                                dt_deleteResponses.Merge(dt_deleteCO_Response);
                                            }
                                        }
                                        #endregion Delete Existing Records
                                    }
                                }
                            }
                            if (buildingCount > 0)
                            {
                                #region Iterate Buildings
                                // School days are loaded once and shared by every building's
                                // association sends.
                                DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

                                for (int i = 0; i < buildingCount; i++)
                                {
                                    int bldg_sid = Convert.ToInt32(dt_building.Rows[i]["SchoolId"]);
                                    int first_bldg_number = Convert.ToInt32(dt_building.Rows[i]["BuildingNumber"]);
                                    int dbBuildingNum2 = Convert.ToInt16(dt_building.Rows[i]["DbBuildingNumber"]);
                                    string db_first_bldg_number = (first_bldg_number).ToString();

                                    // Same building filter as the delete loop, but here a SchoolId
                                    // of 0 adds an error row naming the building instead of being
                                    // passed over silently.
                                    if (current_building == dbBuildingNum2)
                                    {
                                        if (bldg_sid != 0)
                                        {
                                            #region Send Events
                                            ralvobex_ne.SendCourseOfferings(myConnection, db_first_bldg_number, current_building, yearXXYY, openApiMainConfiguration, ref dt_course_offering_response, ref WI_ACCESS_TOKEN, ref numOfFTESentLastDay, course_number);
                                            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Course", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_course_offering_response);
                                            dt_deleteResponses.Merge(dt_course_offering_response);
                                            // Each response table is reused for every step and
                                            // building, so it is emptied once its rows are merged.
                                            // The next building's call then starts with an empty
                                            // table.
                                            dt_course_offering_response.Rows.Clear();

                                            ralvobex_ne.SendSections(myConnection, first_bldg_number, current_building, yearXXYY, openApiMainConfiguration, ref dt_sections_response, ref WI_ACCESS_TOKEN, ref numOfFTESentLastDay, course_number);
                                            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Section", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_sections_response);
                                            dt_deleteResponses.Merge(dt_sections_response);
                                            dt_sections_response.Rows.Clear();

                                            ralvobex_ne.SendOneBuildingStaffSectionAssociations(myConnection, first_bldg_number, current_building, ref dt_descriptors, dt_days, yearXXYY, openApiMainConfiguration, ref dt_StaffSectionAssoc_response, course_number, null);
                                            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "StaffSectionAssociation", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_StaffSectionAssoc_response);
                                            dt_deleteResponses.Merge(dt_StaffSectionAssoc_response);
                                            dt_StaffSectionAssoc_response.Rows.Clear();
                                            ralvobex_ne.SendStudentSectionAssociations(myConnection, first_bldg_number, current_building, ref dt_descriptors, dt_days, yearXXYY, false, openApiMainConfiguration, ref dt_ssa_response, null, course_number);
                                            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "StudentSectionAssociation", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_ssa_response);
                                            dt_deleteResponses.Merge(dt_ssa_response);
                                            dt_ssa_response.Rows.Clear();
                                            ralvobex_ne.SendOneCourseGrades(myConnection, course_number, db_first_bldg_number, current_building, yearXXYY, openApiMainConfiguration, ref dt_grades_response);
                                            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Grades", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_grades_response);
                                            dt_deleteResponses.Merge(dt_grades_response);
                                            dt_grades_response.Rows.Clear();

                                            // Section attendance events are sent only when the
                                            // building's RalvoBex_Building_StudentSectionAttendance
                                            // setting is on.
                                            if (ralvobex_studentSectionAttEvents_bldg_zeroFill)
                                            {
                                                ralvobex_ne.SendOneCourseStudentSectionAttendanceEvents(myConnection, ref dt_descriptors, first_bldg_number, current_building, course_number, yearXXYY, openApiMainConfiguration, ref dt_StudentSectionEventResponse);
                                                PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "StudentSectionAttendanceEvents", false, course_number, first_bldg_number.ToString(), currentUser, yearXXYY, dt_StudentSectionEventResponse);
                                                dt_deleteResponses.Merge(dt_StudentSectionEventResponse);
                                                dt_StudentSectionEventResponse.Rows.Clear();
                                            }

                                            #endregion Send Events
                                        }
                                        else
                                        {

                                            DataRow workRow = dt_response.NewRow();
                                            workRow["ERROR"] = "Building Number: " + db_first_bldg_number
                                                + " is set to a State School Id of 0.  To Enable State reporting for this building please edit the Schools State ID.";
                                            dt_response.Rows.Add(workRow);
                                        }
                                    }
                                }
                                #endregion Iterate Buildings
                            }
                        }
                    }
                    else
                    {
                        DataRow workRow = dt_response.NewRow();
                        workRow["ERROR"] = "RalvoBex Process - Update Course: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                        dt_response.Rows.Add(workRow);
                    }
                }
                else
                {
                    DataRow workRow = dt_response.NewRow();
                    workRow["ERROR"] = "RalvoBex Process - Update Course: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                    dt_response.Rows.Add(workRow);
                }
            }
            #endregion Process data for each building within LN
        }
        else
        {
            IxteZa.Reporting.addLineToSummary("Course not set.  Please specify a course.", ref dt_response, true);
        }

        // For version 3, the reporting helper turns the merged responses and the summary into the
        // print DataSet according to the detail level. Only the combined details repeater is
        // shown; the per-resource repeaters are hidden.
        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, ralvobexProcessType, ref dt_deleteResponses, ref dt_response, ref ds_pdf, yearXXYY, "Send");

            rpt_details.DataSource = dt_deleteResponses;
            rpt_details.DataBind();

            lbl_details.Visible = true;
            rpt_details.Visible = true;

            lbl_course_offerings.Visible = false;
            rpt_course_offerings.Visible = false;

            lbl_sections.Visible = false;
            rpt_sections.Visible = false;

            lbl_staff_section_associations.Visible = false;
            rpt_staff_section_associations.Visible = false;

            lbl_student_section_associations.Visible = false;
            rpt_student_section_associations.Visible = false;

            lbl_course_grades.Visible = false;
            rpt_course_grades.Visible = false;

            lbl_course_student_section_attendance_events_summary.Visible = false;
            rpt_course_student_section_attendance_events_summary.Visible = false;
        }

        // Kept in ViewState for the print button. An empty DataSet makes the print show its
        // no-data alert.
        ds_pdfData = ds_pdf;

        // The summary shows dt_response in every case, including when it holds only an error or a
        // prompt.
        rpt_summary.DataSource = dt_response;
        rpt_summary.DataBind();
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Looks up a student's DbBuildingNumber by StuRefNum in the year's Students table. A null
    /// reference number is searched as an empty string, and 0 is returned when no student matches.
    /// </summary>
    public static short GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        short dbBldgNbr = 0;
        string sqlStudentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        DataTable dt_1 = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT StuRefNum, DbBuildingNumber " +
                        " FROM " + sqlStudentsTablename + " " +
                        " WHERE StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';", myConnection);

        if (dt_1.Rows.Count > 0)
        {
            dbBldgNbr = Convert.ToInt16(dt_1.Rows[0]["DbBuildingNumber"]);
        }

        return dbBldgNbr;
    }

    /// <summary>
    /// Convenience overload that builds a connection from the configured connection string and
    /// passes it on.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        return GetEndOfYearDayNumberForBuilding(myConnection, db_bldgNum, yearXXYY);
    }

    /// <summary>
    /// Returns YearCapture from the first row of the building's SysInfo_SchoolData table as a
    /// string, or an empty string when the table has no rows.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        string sqlSysinfo_SchoolData = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);

        DataTable dtSchoolData = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT LineNumber, YearCapture FROM " + sqlSysinfo_SchoolData + ";", myConnection);

        string YearCapture = "";
        if (dtSchoolData.Rows.Count > 0)
        {
            YearCapture = Convert.ToString(dtSchoolData.Rows[0]["YearCapture"]);
        }

        return YearCapture;
    }

    /// <summary>
    /// Scans every day row and returns the DayDate of the last row whose DayNumber text equals
    /// day_num, or an empty string when none does. Matching compares strings, so "7" does not match
    /// "07".
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string day_date = "";
        for (int k = 0; k < dt_days.Rows.Count; k++)
        {
            if (dt_days.Rows[k]["DayNumber"].ToString() == day_num & dt_days.Rows[k]["DayNumber"].ToString() != null)
            {
                day_date = dt_days.Rows[k]["DayDate"].ToString();
            }
        }
        return day_date;
    }

    /// <summary>
    /// The resource type, JSON sent and time stamp columns appear only when the detail level is
    /// "Detail". Any other level, including "Summary", hides them on each item.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_json_sent").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_time_stamp").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
    }

    /// <summary>
    /// Produces the report from the DataSet kept by the last send. "Detail" and "Summary" produce
    /// PDFs named with the ADVISER_Update_Course_ prefix and the name of building index 0.
    /// "OnlyJSON" writes a JSON file, and any other level shows an alert asking for the detail
    /// level.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // If no send has run on this page, or a cancel has run since, there are no tables to
        // print.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        string fileName = "ADVISER_Update_Course_";

        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData,
                lbl_summary.Text,
                lbl_details.Text,
                Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                year_as_of_spring,
                fileName + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData,
                lbl_summary.Text,
                lbl_details.Text,
                Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                year_as_of_spring,
                fileName + "Summary_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, year_as_of_spring, fileName);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
            return;
        }
    }

    protected void btn_RalvoBex_send_course_post_bkg_Click(object sender, EventArgs e)
    {

    }

}
