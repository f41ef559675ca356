/*
 * Lets a user pick a building and a course, then re-sends that one course's records to the
 * RalvoBex service and shows what happened. Page_Load runs only on first load. It checks the
 * user's privilege, certification, the integration settings and the start-year prep, and hides the
 * controls when any check fails. It then fills the building list, restores the saved building and
 * course, and shows the course details. The course combo box is filled on demand from a LIKE
 * search, and the chosen course number is kept in ViewState. The update button calls the
 * DeleteOneCourse… routines and then the Send… routines, once for each logical building mapped to
 * the selected database building, and merges every step's result rows into one detail table for
 * the summary and print views.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Page state lives in ViewState (pCourseNumber, ds_pdfData) and in hidden fields, so it survives
/// postbacks; the school year and user come from Session on every request that needs them.
/// </summary>
public class MN_RalvoBex_Update_Course : System.Web.UI.Page
{
    /// <summary>
    /// Holds the report detail level loaded in Page_Load ("Summary" by default). It is read when
    /// detail rows bind, when reports are built and when printing, where "Detail" and "Summary" are
    /// the two recognised values.
    /// </summary>
    protected HiddenField hdn_ralvobexReportingPreference;
    protected progress Progress1;
    /// <summary>
    /// Shown only when the school year is not certified; pnl_controls is its opposite.
    /// </summary>
    protected Panel pnl_ralsavio_precertification;
    protected Label Label3;
    protected Label lbl_update_course_note;
    /// <summary>
    /// Holds the building list, course picker and update button; it is hidden by any failed setup
    /// check in Page_Load and swapped with pnl_summary after a send.
    /// </summary>
    protected Panel pnl_controls;
    protected UpdatePanel update_panel_controls;
    protected HiddenField hdn_profile;
    protected HiddenField hdn_ssepa_enabled;
    protected HiddenField hdn_sturefnum;
    protected Label lbl_update_course;
    protected Label lbl_overview;
    protected Label lbl_building;
    protected DropDownList ddl_building;
    protected Label lbl_find;
    /// <summary>
    /// Filled on demand by wc_courses_ItemsRequested, or fully by LoadCourseList(string), with
    /// CourseName as text and CourseNum (cast to text) as value.
    /// </summary>
    protected Telerik.Web.UI.RadComboBox wc_courses;
    protected Label lbl_course;
    /// <summary>
    /// Shows UserCourseID; the update handler sends this value as the local course code, not the
    /// CourseNum.
    /// </summary>
    protected Label lbl_course_number_display;
    protected Label lbl_course_number;
    /// <summary>
    /// Read as the college course code when course-course associations are deleted; it is trimmed
    /// when loaded.
    /// </summary>
    protected Label lbl_college_course_code;
    /// <summary>
    /// Parsed as an integer for the association delete; an empty label becomes 0.
    /// </summary>
    protected Label lbl_college_ed_org_id;
    protected TextBox txt_update_date;
    protected Label lbl_course_name;
    protected TextBox txt_course_name;
    protected Label lbl_term_dates_not_set;
    protected Label lbl_grading_scheme_not_set;
    protected Button btn_update_course;
    protected Panel pnl_summary;
    protected UpdatePanel update_panel_student;
    protected Button btn_summary_print;
    protected Button btn_summary_cancel;
    protected Panel pnl_summary_detail;
    protected Label lbl_summary;
    protected Repeater rpt_summary;
    protected Label lbl_detail;
    protected Repeater rpt_detail;

    /// <summary>
    /// Runs on every request, but the setup block below runs only on the first GET, because later
    /// postbacks restore control state from ViewState.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // These three buttons are made full-postback triggers, so clicking them reloads the whole
        // page instead of doing an asynchronous update-panel refresh; panel swaps and printing
        // depend on a full page response.
        ScriptManager scriptManager = System.Web.UI.ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(btn_update_course);
        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(btn_summary_print);

        // Privilege 7 is needed to view the page. The one-argument Response.Redirect ends the
        // response, so no code below runs for a user without it.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        { //Verify user has permission to view this page
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!this.Page.IsPostBack)
        {
            // Convert.ToInt16 turns a missing session value into 0 rather than throwing.
            short iYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            //Certification
            pnl_ralsavio_precertification.Visible = !DalmeVia.Certification.IsRalsavioCertified(iYear);
            // Both panels follow the same certification result, so exactly one of them is visible
            // at this point; the checks below may still hide pnl_controls.
            pnl_controls.Visible = (DalmeVia.Certification.IsRalsavioCertified(iYear));

            //Load api urls
            Load_WiRalvoBex_Prefs();

            wc_courses.Enabled = true;
            // The connection object is only handed to helper calls here; this code never opens it.
            MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // Builds the four-digit year key from two two-digit years. For example, 2023 gives
            // "2324" and 1999 gives "9900", because {0:00} pads and % 100 drops the century.
            string xx = string.Format("{0:00}{1:00}", (iYear % 100), ((iYear + 1) % 100));

            string intTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", xx);
            // Reads the enabled integration row whose VendorID is the RalvoBex vendor value; only
            // the first row returned is used below.
            System.Data.DataTable dtIntegrationInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, IsMcccEnabled " +
                                                                         ", OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile " +
                                                                         "FROM " + intTableName + " " +
                                                                         "WHERE IsEnabled=1 " +
                                                                         "AND VendorID=" + Convert.ToInt32(ZENRETIXSharedCodeLibrary.Classroom.CLASSROOM_SoftwareVendorTypes.RalvoBex).ToString() + ";", connection);

            // The defaults are empty and false, so when no enabled row exists the checks below
            // hide the controls.
            var RalvoBexBaseUrl = "";
            var RalvoBexDataStandardVersion = "";
            var RalvoBexClientKey = "";
            var RalvoBexClientSecret = "";
            var IsSpecialEdEnabled = false;
            var IsMcccEnabled = false;
            if (dtIntegrationInfo.Rows.Count > 0)
            {
                // The ApiUrl column is read into RalvoBexDataStandardVersion and OauthUrl into
                // RalvoBexBaseUrl; here they are only tested for emptiness.
                RalvoBexDataStandardVersion = dtIntegrationInfo.Rows[0]["ApiUrl"].ToString();
                RalvoBexBaseUrl = dtIntegrationInfo.Rows[0]["OauthUrl"].ToString();
                RalvoBexClientKey = dtIntegrationInfo.Rows[0]["ClientKey"].ToString();
                RalvoBexClientSecret = dtIntegrationInfo.Rows[0]["ClientSecret"].ToString();
                IsSpecialEdEnabled = Convert.ToBoolean(dtIntegrationInfo.Rows[0]["IsSpecialEdEnabled"]);
                IsMcccEnabled= Convert.ToBoolean(dtIntegrationInfo.Rows[0]["IsMcccEnabled"]);
            }

            // The three checks below each overwrite the same note, so the last failing check
            // decides the message. For example, with empty settings and MCCC not enabled, the MCCC
            // message is the one shown, and the controls are hidden either way.
            if (RalvoBexDataStandardVersion == "" || RalvoBexBaseUrl == "" || RalvoBexClientKey == "" || RalvoBexClientSecret == "")
            {
                lbl_update_course_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            if(!IsMcccEnabled)
            {
                lbl_update_course_note.Text = "This page will be enabled for you once you have completed the on-boarding process for MCCC in RalvoBex.";
                pnl_controls.Visible = false;
            }

            // The prep check runs against the connection created above.
            if (!DalmeVia.Utilities.StartYearPrepDoneForMCCC(iYear, connection))
            {
                lbl_update_course_note.Text = "Please do not use this page until you have completed preliminary tasks for MCCC reporting in RalvoBex on Ralsavio > RalvoBex > Start Year in the Prep tab.";
                pnl_controls.Visible = false;
            }

            // Unboxing with (short) needs the session value to be stored as a short; any other
            // boxed type throws InvalidCastException. The loop adds indexes 1 to numBld - 1, so
            // for numBld = 4 it adds buildings 1, 2 and 3, with each building's name as text and
            // its number as value.
            short numBld = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (short b = 1; b < numBld; b++)
            {
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(b).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(b).lic_Number));
            }

            // Restores the saved building index and course now that the building items exist, so
            // the saved index points at a real list entry.
            Load_WiRalvoBex_Prefs();

            string building_number = ddl_building.SelectedValue;

            // Falls back to course number "1" when no saved course value is selected in the combo
            // box.
            pCourseNumber = wc_courses.SelectedValue;
            if (string.IsNullOrEmpty(pCourseNumber))
            {
                pCourseNumber = "1";
            }
            // The order matters. Course details load first, and both checks then set
            // btn_update_course.Enabled. The grading-scheme check runs last, so its result is the
            // one that stands.
            LoadCourseInfo(building_number);
            CheckForMissingTermDates();
            CheckForMissingGradingScheme(building_number);
            // Clears the combo box selection after the details are shown, so the box is empty for
            // the next search while pCourseNumber keeps the course.
            wc_courses.SelectedIndex = -1; //Clear the radcombobox
            wc_courses.Focus();
            // Reads the preference "RalvoBexReportDetailLevel" with "Summary" as the default, and
            // keeps it in the hidden field for the binding and print handlers.
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", connection);
        }
    }

    /// <summary>
    /// Backed by ViewState, so the chosen course survives postbacks. It returns an empty string
    /// when nothing was stored, and LoadCourseInfo treats that as "no course selected".
    /// </summary>
    public string pCourseNumber
    {
        get
        {
            string o = (string)ViewState["pCourseNumber"];
            if (o != null)
            {
                return o;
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
    /// Holds the report DataSet built by the update handler. Print reads it and cancel clears it.
    /// It is stored in ViewState, so it goes to the browser and back with each postback.
    /// </summary>
    private System.Data.DataSet ds_pdfData
    {
        get { return (System.Data.DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    /// <summary>
    /// Resets the warning and enables the button, then lists every term of the selected building
    /// whose start or end date is empty. If any term is listed, it shows them comma-separated and
    /// disables the update button.
    /// </summary>
    protected void CheckForMissingTermDates()
    {
        lbl_term_dates_not_set.Text = "";
        btn_update_course.Enabled = true;
        short iYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string xx = string.Format("{0:00}{1:00}", (iYear % 100), ((iYear + 1) % 100));
        // Needs a building to be selected; an empty SelectedValue makes Convert.ToInt32 throw a
        // FormatException.
        System.Data.DataTable dt_terms = LoadTermDatesForOneBuilding(xx, Convert.ToInt32(ddl_building.SelectedValue));
        // The query maps NULL dates to empty strings, so this DataTable filter expression matches
        // terms whose dates are not set.
        var strExpression = "StartDate = '' OR EndDate = ''";
        DataRow[] dRows = dt_terms.Select(strExpression);
        if (dRows.Length > 0)
        {
            var terms = "";
            foreach (DataRow row in dRows)
            {
                terms = terms + row["TermCodeDesc"].ToString() + ",";
            }
            // Removes the trailing comma. For example, "Year,S2," becomes "Year,S2". At least one
            // comma is always present here, because each matched row adds one.
            if (terms.Length > 0)
            {
                terms = terms.Substring(0, terms.Length - 1);
            }
            lbl_term_dates_not_set.Text = "Please set your term start and end dates for building " + ddl_building.SelectedItem.Text + " for terms: " + terms;
            btn_update_course.Enabled = false;
        }
    }

    /// <summary>
    /// Looks up the current pCourseNumber in the building's course table and accepts it only when
    /// GradingSchemeID is neither NULL nor 0. The update button is enabled exactly when such a row
    /// exists, and the warning text is cleared or set to match.
    /// </summary>
    protected void CheckForMissingGradingScheme(string building_number)
    {
        var iBuilding = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(building_number));
        System.Data.DataTable dt_course = RunQueryWithParameter("SELECT CourseNum " +
                                                            ", UserCourseID " +
                                                            ", CourseNum AS CourseNumDisplay " +
                                                            ", UserCourseID AS CourseNumDisplay_21 " +
                                                            ", CourseName " +
                                                            ", GradingSchemeID " +
                                                            ", UpdateDate " +
                                                            " FROM " + iBuilding + " c " +
                                                            " WHERE CourseNum = @courseNum" +
                                                            " AND GradingSchemeID IS NOT NULL " +
                                                            " AND GradingSchemeID <> 0 ; ", "@courseNum", pCourseNumber);
        btn_update_course.Enabled = (dt_course.Rows.Count > 0);
        lbl_grading_scheme_not_set.Text = dt_course.Rows.Count > 0 ? "" : "This course does not have a grading scheme specified and therefore cannot be sent.  Please update this course by going to Schedules > Course > Edit Course Data and selecting an appropriate value in the Grading Scheme tab.";
    }

    /// <summary>
    /// Returns one row per term code (GROUP BY). The inner joins keep only terms that have at least
    /// one course section with scheduled students. Term code 1 is labelled 'Year', and dates use
    /// MySQL '%c/%e/%Y' without leading zeros (for example 9/5/2023), with NULL turned into ''.
    /// </summary>
    protected System.Data.DataTable LoadTermDatesForOneBuilding(string yearXXYY, int dbBldgNum)
    {
        string iYTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgNum);
        // This static terms table has no year or building suffix, unlike the other three tables
        // joined here.
        string iYT = "Static_Terms";
        string iYS = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string iYC = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        System.Data.DataTable dt_terms = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" SELECT t.TermCode " +
                                        ", (CASE WHEN t.TermCode = 1 THEN 'Year' ELSE st.TermCodeDesc END) AS TermCodeDesc " +
                                        ", IFNULL(DATE_FORMAT(t.StartDate, '%c/%e/%Y'),'') AS StartDate " +
                                        ", IFNULL(DATE_FORMAT(t.EndDate, '%c/%e/%Y'),'') AS EndDate " +
                                        " FROM " + iYTable + " t " +
                                        " JOIN " + iYC + " cs " +
                                        " ON cs.TermCode = t.TermCode " +
                                        " JOIN " + iYS + " sg " +
                                        "  ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                                        " JOIN " + iYT + " st " +
                                        "  ON t.TermCode = st.TermCode " +
                                        " GROUP BY t.TermCode;");
        return dt_terms;
    }

    /// <summary>
    /// On a building change, the preferences are saved first so the new index persists. The current
    /// course number is then looked up in the new building, which shows that building's first
    /// course when the number is absent. The combo list is rebuilt and the term dates are
    /// rechecked.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        string building_number = ddl_building.SelectedValue;
        Save_WiRalvoBex_Prefs();
        LoadCourseInfo(building_number);
        LoadCourseList(building_number);
        CheckForMissingTermDates();
    }
    /// <summary>
    /// Runs when a course is picked from the combo box. An empty SelectedValue (text typed but no
    /// item chosen) leaves the previous course in place. The box is then cleared, the preferences
    /// saved and the grading scheme rechecked for pCourseNumber.
    /// </summary>
    protected void wc_courses_IndexChanged(Object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        BuildingSpecs bldg = Lic_Specs.CurrentBuildingSpecs();

        string building_number = ddl_building.SelectedValue;
        if (wc_courses.SelectedValue != "")
        {
            pCourseNumber = wc_courses.SelectedValue;
            LoadCourseInfo(building_number);
        }
        wc_courses.Text = ""; //Clear the radcombobox
        wc_courses.Focus();
        Save_WiRalvoBex_Prefs();
        CheckForMissingGradingScheme(building_number);
    }
    /// <summary>
    /// Runs for each on-demand item request. The typed text is passed through StringCleaner and
    /// used as a LIKE filter, results are capped at 150 rows, and the update panel is refreshed so
    /// the bound list reaches the browser.
    /// </summary>
    protected void wc_courses_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT 150";
        string building_number = ddl_building.SelectedValue;
        System.Data.DataTable dt = LoadCourseList(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), building_number);
        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";
        wc_courses.DataSource = dt;
        wc_courses.DataBind();
        update_panel_controls.Update();
    }

    /// <summary>
    /// Fills the course labels from the building's course table using the parameterised CourseNum
    /// lookup. Only six of the selected columns are copied to the page. With no course number, it
    /// registers a browser alert instead.
    /// </summary>
    protected void LoadCourseInfo(string building_number)
    {
        if (pCourseNumber != "")
        {
            var iBuilding = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(building_number));
            System.Data.DataTable dt = RunQueryWithParameter("SELECT CourseNum " +
                                                                                  ", UserCourseID " +
                                                                                  ", CourseNum AS CourseNumDisplay " +
                                                                                  ", UserCourseID AS CourseNumDisplay_21 " +
                                                                                  ", CourseName " +
                                                                                  ", Weight " +
                                                                                  ", GradCreditVal " +
                                                                                  ", GpaVal " +
                                                                                  ", IsHonorRoll " +
                                                                                  ", IsReportCard " +
                                                                                  ", IsTermExam " +
                                                                                  ", BlockLength+1 AS BlockLength " +
                                                                                  ", GradingScale " +
                                                                                  ", CourseTermType " +
                                                                                  ", ScedCode " + 
                                                                                  ", RalvoBexCourseCode " +
                                                                                  ", AltCourseID " +
                                                                              ", CourseComment " +
                                                                              ", LongCourseName " +
                                                                              ", CollegeCourseCode " +
                                                                              ", CollegeCode " +
                                                                              ", PostSecondaryInstitution AS CollegeEdOrgID " +
                                                                              ", UpdateDate " +
                                                              " FROM " + iBuilding + " c " +
                                                              " WHERE CourseNum = @courseNum" +
                                                              ";", "@courseNum", pCourseNumber);

            // When the number is not in this building, the fallback query below reads every course
            // ordered by CourseNum and shows the first one.
            if (dt.Rows.Count > 0)
            {
                lbl_course_number.Text = dt.Rows[0]["CourseNum"].ToString();
                lbl_course_number_display.Text = dt.Rows[0]["CourseNumDisplay_21"].ToString();
                lbl_college_course_code.Text = dt.Rows[0]["CollegeCourseCode"].ToString().Trim();
                lbl_college_ed_org_id.Text = dt.Rows[0]["CollegeEdOrgID"].ToString();
                txt_course_name.Text = dt.Rows[0]["CourseName"].ToString();
                txt_update_date.Text = dt.Rows[0]["UpdateDate"].ToString();
            }
            else
            {
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum " +
                                                                                  ", UserCourseID " +
                                                                                  ", CourseNum AS CourseNumDisplay " +
                                                                                  ", UserCourseID AS CourseNumDisplay_21 " +
                                                                                  ", CourseName " +
                                                                                  ", Weight " +
                                                                                  ", GradCreditVal " +
                                                                                  ", GpaVal " +
                                                                                  ", IsHonorRoll " +
                                                                                  ", IsReportCard " +
                                                                                  ", IsTermExam " +
                                                                                  ", BlockLength+1 AS BlockLength " +
                                                                                  ", GradingScale " +
                                                                                  ", CourseTermType " +
                                                                                  ", ScedCode " +
                                                                                  ", RalvoBexCourseCode " +
                                                                                  ", AltCourseID " +
                                                                              ", CourseComment " +
                                                                              ", LongCourseName " +
                                                                              ", CollegeCourseCode " +
                                                                              ", CollegeCode " +
                                                                              ", PostSecondaryInstitution AS CollegeEdOrgID " +
                                                                              ", UpdateDate " +
                                                              " FROM " + iBuilding + " c " +
                                                              " ORDER BY CourseNum " +
                                                              ";");
                if (dt.Rows.Count > 0)
                {
                    lbl_course_number.Text = dt.Rows[0]["CourseNum"].ToString();
                    lbl_course_number_display.Text = dt.Rows[0]["CourseNumDisplay_21"].ToString();
                    lbl_college_course_code.Text = dt.Rows[0]["CollegeCourseCode"].ToString().Trim();
                    lbl_college_ed_org_id.Text = dt.Rows[0]["CollegeEdOrgID"].ToString();
                    txt_course_name.Text = dt.Rows[0]["CourseName"].ToString();
                    txt_update_date.Text = dt.Rows[0]["UpdateDate"].ToString();
                }
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoCourse", "<script language='javascript'>alert('Please select a course for this building.'); </script>", false);
        }
        // Refreshes the update panel so the changed labels also render during a partial postback.
        update_panel_controls.Update();
        wc_courses.Text = ""; //Clear the radcombobox
    }

    /// <summary>
    /// Searches in up to three stages and stops at the first one that returns rows. The first stage
    /// matches name or UserCourseID with LIKE '%text%', and the second matches SCEDCode with the
    /// same pattern. For example, "alg" becomes "%alg%", and an empty filter gives "%%", which
    /// matches every course with a non-empty name.
    /// </summary>
    protected System.Data.DataTable LoadCourseList(string limit, string expression, string buildingNum)
    {
        var iBuilding = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(buildingNum));
        var pattern = "%" + expression + "%";
        var whereClause = " WHERE (CourseName like @pattern or UserCourseID like @pattern)";
        // CourseNum is cast to text for use as the combo value, and UserCourseID is cast to a
        // signed number for sorting, so "10" sorts after "9". The limit string is appended as it
        // is, and callers pass "LIMIT 150".
        System.Data.DataTable dt = RunQueryWithParameter("SELECT CAST(CourseNum AS CHAR) AS CourseNum " +
                                                            ", UserCourseID AS CourseNumDisplay " +
                                                            ", CAST(UserCourseID AS SIGNED)  AS CourseNumSort " +
                                                            ", CourseName " +
                                                            " FROM " + iBuilding + " " + whereClause +
                                                            " AND CourseName IS NOT NULL " +
                                                            " AND CourseName <> '' " +
                                                            " ORDER BY CourseNumSort " + limit + ";", "@pattern", pattern);
        if (dt.Rows.Count == 0)
        {
            whereClause = " WHERE (SCEDCode like @pattern)";
            dt = RunQueryWithParameter("SELECT CAST(CourseNum AS CHAR) AS CourseNum " +
                                                                ", UserCourseID AS CourseNumDisplay " +
                                                                ", CAST(UserCourseID AS SIGNED)  AS CourseNumSort " +
                                                                ", CourseName " +
                                                                " FROM " + iBuilding + " " + whereClause +
                                                                " AND CourseName IS NOT NULL " +
                                                                " AND CourseName <> '' " +
                                                                " ORDER BY CourseNumSort " + limit + ";", "@pattern", pattern);
        }
        if (dt.Rows.Count == 0)
        {
            // This stage runs the plain data-access call without a parameter, and it uses the same
            // name filters as the earlier stages.
            whereClause = " WHERE (CourseName = '' OR CourseName IS NULL)";
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CourseNum AS CHAR) AS CourseNum " +
                                                                ", UserCourseID AS CourseNumDisplay " +
                                                                ", CAST(UserCourseID AS SIGNED)  AS CourseNumSort " +
                                                                ", CourseName " +
                                                                " FROM " + iBuilding + " " + whereClause +
                                                                " AND CourseName IS NOT NULL " +
                                                                " AND CourseName <> '' " +
                                                                " ORDER BY CourseNumSort " + limit + ";");
        }

        return dt;
    }

    /// <summary>
    /// Runs one query with a single named parameter on a fresh connection, which is disposed when
    /// done. DbDataAdapter.Fill opens the closed connection itself and closes it again.
    /// AddWithValue takes the parameter type from the value, which is a string for every caller
    /// here.
    /// </summary>
    private static System.Data.DataTable RunQueryWithParameter(string sql, string name, object value)
    {
        var dt = new System.Data.DataTable();
        using (var connection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
        using (var command = new MySql.Data.MySqlClient.MySqlCommand(sql, connection))
        {
            command.Parameters.AddWithValue(name, value);
            using (var adapter = new MySql.Data.MySqlClient.MySqlDataAdapter(command))
            {
                adapter.Fill(dt);
            }
        }
        return dt;
    }

    /// <summary>
    /// Binds the first 150 courses with names and preselects the first row's CourseNum, or an empty
    /// value when the building has no such course.
    /// </summary>
    protected void LoadCourseList(string buildingNum)
    {
        string limit = "LIMIT 150";
        System.Data.DataTable dt = LoadCourseList(limit, "", buildingNum);
        string course_code = "";
        if (dt.Rows.Count > 0)
        {
            course_code = dt.Rows[0]["CourseNum"].ToString();
        }
        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";
        wc_courses.DataSource = dt;
        wc_courses.DataBind();
        wc_courses.SelectedValue = course_code;
        update_panel_controls.Update();
    }

    protected void EnableDisableUpdateButton()
    {
        var course_name = txt_course_name.Text;
        btn_update_course.Enabled = (course_name != "");

    }

    /// <summary>
    /// Restores the building as a list index (default "0") and the course value (default "1").
    /// Convert.ToInt32 throws when the stored building preference is not numeric.
    /// </summary>
    protected void Load_WiRalvoBex_Prefs()
    {
        ddl_building.SelectedIndex = Convert.ToInt32(PrireTia.Common.LoadPreference("RalsavioRalvoBex_UpdateCourse_Building", "0"));
        wc_courses.SelectedValue = PrireTia.Common.LoadPreference("RalsavioRalvoBex_UpdateCourse_Course", "1");
    }

    /// <summary>
    /// Saves the building's position in the list, not its number, so the saved choice follows the
    /// list order built in Page_Load.
    /// </summary>
    protected void Save_WiRalvoBex_Prefs()
    {
        PrireTia.Common.SavePreference("RalsavioRalvoBex_UpdateCourse_Building", ddl_building.SelectedIndex.ToString());
        PrireTia.Common.SavePreference("RalsavioRalvoBex_UpdateCourse_Course", wc_courses.SelectedValue.ToString());
    }
    /// <summary>
    /// Returns to the controls and drops the report data, after which print shows "No data found to
    /// print".
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }

    /// <summary>
    /// Sends one course. It gets an API client for the year, then walks the logical buildings. For
    /// each one mapped to the selected database building whose students take this course, and only
    /// when first and last school days are set, it runs seven delete steps and eight send steps.
    /// The collected results become the summary and detail view.
    /// </summary>
    protected void btn_update_course_Click(object sender, EventArgs e)
    {
        var myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        var iYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var xx = string.Format("{0:00}{1:00}", (iYear % 100), ((iYear + 1) % 100));
        // Needs the current user object in Session; its UserName is written with every event log
        // entry below.
        var login_id = ((CurrentUserSettings)Session["currUserObject"]).UserName;


        // A null client stops the handler with a browser alert before any delete or send runs.
        var client = ralvobex_mn.GetClientWithSchoolYear(myConnection, xx);
        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // All these tables come from the same factory, so they share one schema and can be merged
        // into dt_message_detail. dt_log_summary collects the ERROR and summary lines.
        System.Data.DataTable dt_log_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_updated_detail_courseCourseAssociations = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_updated_detail_courseOfferings = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_updated_detail_course = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_updated_detail_sections = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_deleted_detail_grades = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_deleted_detail_courseCourseAssociations = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_deleted_detail_courseOfferings = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_deleted_detail_course = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_deleted_detail_sections = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_deleted_detail_staffSectionAssociations = IxteZa.Reporting.createRalvoBexErrorLogDT();      
        System.Data.DataTable dt_deleted_detail_studentSectionAssociation = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_updated_detail_staffSectionAssociations = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_updated_detail_studentSectionAssociation = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_updated_detail_grades = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_message_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // This local shadows the ds_pdfData property; it is copied into ViewState only after the
        // report is built.
        System.Data.DataSet ds_pdfData = new System.Data.DataSet();
        var building_number = ddl_building.SelectedValue;
        var building_name = ddl_building.SelectedItem.Text;
        // Logical buildings are matched to this database building number. IFNULL in the query maps
        // a building with no separate database number to its own number.
        var iLogicalBuilding = Convert.ToInt32(building_number);
        var iYL = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", xx);
        System.Data.DataTable dtLogicalBuildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            ", b.BuildingName " +
            ", b.SchoolId " +
            " FROM " + iYL + " b;",
            myConnection);
        int num_logical_buildings = dtLogicalBuildings.Rows.Count;

        // The event text is built as HTML with <BR> separators, and a line is added for each
        // logical building that is processed.
        var eventInfo = "MN RalvoBex Update Course <BR> Course: " + lbl_course_number_display.Text + "<BR>RalvoBex Process - Send One Course";
        eventInfo += "<BR>Database Building: " + building_name;

        // School data for first and last day of school.
        var iYearSchoolData = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", xx, 0);
        // The first and last school day numbers come from the building-0 admin table and apply to
        // every logical building. When this query returns no rows, the logical building is skipped
        // without a message.
        System.Data.DataTable dt_schoolData = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + iYearSchoolData + ";", myConnection);

        if (num_logical_buildings > 0)
        {
            // One database building can serve several logical buildings. For example, if logical
            // buildings 5 and 6 both map to database building 2, choosing building 2 runs the
            // whole sequence twice, once for each of them that has students enrolled.
            for (int b = 0; b < num_logical_buildings; b++)
            {
                int DbBuildingNumber = Convert.ToInt16(dtLogicalBuildings.Rows[b]["DbBuildingNumber"]);
                int BuildingNumber = Convert.ToInt32(dtLogicalBuildings.Rows[b]["BuildingNumber"]);
                string lbldg = BuildingNumber.ToString();
                if (iLogicalBuilding == DbBuildingNumber)
                {
                    // The UserCourseID shown on the page, not the internal CourseNum, is the
                    // course code used for the enrolment check and for every RalvoBex call.
                    string local_course_code = lbl_course_number_display.Text;
                    if (local_course_code != "")
                    {
                        // Processes this logical building only when at least one of its students
                        // is scheduled into the course; otherwise only a summary line is added.
                        if (StudentsFromLogicalBuildingEnrolledInThisCourse(myConnection, xx, local_course_code, BuildingNumber, DbBuildingNumber))
                        {
                            eventInfo += "<BR>Logical Building: " + dtLogicalBuildings.Rows[b]["BuildingName"].ToString() + " " + dtLogicalBuildings.Rows[b]["SchoolId"].ToString();
                            if (dt_schoolData.Rows.Count > 0)
                            {
                                int iFirstSchoolDayNumber = Convert.ToInt16(dt_schoolData.Rows[0]["FirstSchoolDayNumber"]);
                                if (iFirstSchoolDayNumber != 0)
                                {
                                    int iLastSchoolDayNumber = Convert.ToInt16(dt_schoolData.Rows[0]["LastSchoolDayNumber"]);
                                    if (iLastSchoolDayNumber != 0)
                                    {

                                        string local_college_course_code = lbl_college_course_code.Text;
                                        int local_college_ed_org_id = 0;
                                        if (lbl_college_ed_org_id.Text != "")
                                        {
                                            local_college_ed_org_id = Convert.ToInt32(lbl_college_ed_org_id.Text);
                                        }
                                        // The delete order runs grades, student section
                                        // associations, staff section associations, sections,
                                        // course offerings, course-course associations, then the
                                        // course. The sends below run in the reverse order, course
                                        // first and grades last. Reordering changes which records
                                        // exist when each call runs.
                                        ralvobex_mn.DeleteOneCourseGrades(myConnection, DbBuildingNumber, BuildingNumber, local_course_code, xx, client, ref dt_deleted_detail_grades);
                                        // Each step follows the same pattern: the call fills its
                                        // table by ref, the table is logged as an event for this
                                        // course, logical building and user, its rows are merged
                                        // into the detail table, and then it is cleared. The clear
                                        // keeps rows from being logged again when another logical
                                        // building runs the same step.
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Grades", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_deleted_detail_grades);
                                        dt_message_detail.Merge(dt_deleted_detail_grades);
                                        dt_deleted_detail_grades.Rows.Clear();

                                        ralvobex_mn.DeleteOneCourseStudentSectionAssociations(myConnection, BuildingNumber, local_course_code, xx, client, ref dt_deleted_detail_studentSectionAssociation);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StudentSectionAssociations", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_deleted_detail_studentSectionAssociation);
                                        dt_message_detail.Merge(dt_deleted_detail_studentSectionAssociation);
                                        dt_deleted_detail_studentSectionAssociation.Rows.Clear();

                                        ralvobex_mn.DeleteOneCourseStaffSectionAssociations(myConnection, BuildingNumber, local_course_code, xx, client, ref dt_deleted_detail_staffSectionAssociations);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StaffSectionAssociations", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_deleted_detail_staffSectionAssociations);
                                        dt_message_detail.Merge(dt_deleted_detail_staffSectionAssociations);
                                        dt_deleted_detail_staffSectionAssociations.Rows.Clear();

                                        ralvobex_mn.DeleteOneCourseSections(myConnection, BuildingNumber, local_course_code, xx, client, ref dt_deleted_detail_sections);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Sections", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_deleted_detail_sections);
                                        dt_message_detail.Merge(dt_deleted_detail_sections);
                                        dt_deleted_detail_sections.Rows.Clear();

                                        ralvobex_mn.DeleteOneCourseCourseOfferings(myConnection, BuildingNumber, local_course_code, xx, client, ref dt_deleted_detail_courseOfferings);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "CourseOffering", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_deleted_detail_courseOfferings);
                                        dt_message_detail.Merge(dt_deleted_detail_courseOfferings);
                                        dt_deleted_detail_courseOfferings.Rows.Clear();

                                        // Only this delete uses the college course code and ed org
                                        // id read from the labels.
                                        ralvobex_mn.DeleteOneCourseCourseCourseAssociations(myConnection, BuildingNumber, local_course_code, local_college_course_code, local_college_ed_org_id, xx, client, ref dt_deleted_detail_courseCourseAssociations);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "CourseCourseAssociation", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_deleted_detail_courseCourseAssociations);
                                        dt_message_detail.Merge(dt_deleted_detail_courseCourseAssociations);
                                        dt_deleted_detail_courseCourseAssociations.Rows.Clear();

                                        ralvobex_mn.DeleteOneCourseCourse(myConnection, BuildingNumber, local_course_code, xx, client, ref dt_deleted_detail_course);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Course", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_deleted_detail_course);
                                        dt_message_detail.Merge(dt_deleted_detail_course);
                                        dt_deleted_detail_course.Rows.Clear();

                                        // Send calls take the logical building as the string lbldg
                                        // together with the database building number, while the
                                        // delete calls above take the integer logical building.
                                        ralvobex_mn.SendOneCourseCourse(myConnection, local_course_code, lbldg, DbBuildingNumber, xx, client, ref dt_updated_detail_course);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Courses", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_updated_detail_course);
                                        dt_message_detail.Merge(dt_updated_detail_course);
                                        dt_updated_detail_course.Rows.Clear();

                                        ralvobex_mn.SendOneCourseCourseCourseAssociations(myConnection, local_course_code, lbldg, DbBuildingNumber, xx, client, ref dt_updated_detail_courseCourseAssociations);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "CourseCourseAssociation", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_updated_detail_courseCourseAssociations);
                                        dt_message_detail.Merge(dt_updated_detail_courseCourseAssociations);
                                        dt_updated_detail_courseCourseAssociations.Rows.Clear();

                                        ralvobex_mn.SendOneCourseCourseOfferings(myConnection, local_course_code, lbldg, DbBuildingNumber, xx, client, ref dt_updated_detail_courseOfferings);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "CourseOffering", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_updated_detail_courseOfferings);
                                        dt_message_detail.Merge(dt_updated_detail_courseOfferings);
                                        dt_updated_detail_courseOfferings.Rows.Clear();

                                        // Sections are sent with the generic SendSections, limited
                                        // to this course code; the last argument is null.
                                        ralvobex_mn.SendSections(myConnection, BuildingNumber, DbBuildingNumber, xx, client, ref dt_updated_detail_sections, local_course_code, null);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Section", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_updated_detail_sections);
                                        dt_message_detail.Merge(dt_updated_detail_sections);
                                        dt_updated_detail_sections.Rows.Clear();

                                        ralvobex_mn.SendOneCourseStaffSectionAssociations(myConnection, BuildingNumber, DbBuildingNumber, local_course_code, xx, client, ref dt_updated_detail_staffSectionAssociations);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "StaffSectionAssociation", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_updated_detail_staffSectionAssociations);
                                        dt_message_detail.Merge(dt_updated_detail_staffSectionAssociations);
                                        dt_updated_detail_staffSectionAssociations.Rows.Clear();

                                        ralvobex_mn.SendOneCourseStudentSectionAssociations(myConnection, BuildingNumber, DbBuildingNumber, xx, client, local_course_code, ref dt_updated_detail_studentSectionAssociation);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "StudentSectionAssociation", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_updated_detail_studentSectionAssociation);
                                        dt_message_detail.Merge(dt_updated_detail_studentSectionAssociation);
                                        dt_updated_detail_studentSectionAssociation.Rows.Clear();

                                        ralvobex_mn.SendOneCourseGrades(myConnection, local_course_code, lbldg, DbBuildingNumber, xx, client, ref dt_updated_detail_grades);
                                        PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Grades", false, local_course_code, BuildingNumber.ToString(), login_id, xx, dt_updated_detail_grades);
                                        dt_message_detail.Merge(dt_updated_detail_grades);
                                        dt_updated_detail_grades.Rows.Clear();
                                    } //If last day not set
                                    else
                                    {
                                        // These error rows go straight into the summary table's
                                        // ERROR column, and no RalvoBex call is made for this
                                        // logical building.
                                        System.Data.DataRow dr = dt_log_summary.NewRow();
                                        dr["ERROR"] = "RalvoBex Process - Update Course: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                                        dt_log_summary.Rows.Add(dr);
                                    }
                                } //If first day not set 
                                else
                                {
                                    System.Data.DataRow dr = dt_log_summary.NewRow();
                                    dr["ERROR"] = "RalvoBex Process - Update Course: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                                    dt_log_summary.Rows.Add(dr);
                                }
                            }
                        }
                        else
                        {
                            // Logical buildings with no enrolled students get a summary line
                            // instead of any delete or send.
                            IxteZa.Reporting.addLineToSummary("No students enrolled in this course for state reporting building " + lbldg.ToString(), ref dt_log_summary, true);
                        }
                    }
                    else
                    {
                        IxteZa.Reporting.addLineToSummary("Course not set.  Please specify a course.", ref dt_log_summary, true);
                    }
                }
            }
        }

        // Turns the detail and summary tables into their reported form and fills the PDF DataSet,
        // following the stored detail level.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, eventInfo, ref dt_message_detail, ref dt_log_summary, ref ds_pdfData, xx, "Send");
        // Keeps the report data in ViewState so a later print postback can use it.
        this.ds_pdfData = ds_pdfData;
        rpt_detail.DataSource = dt_message_detail;
        rpt_detail.DataBind();
        lbl_detail.Visible = true;
        rpt_detail.Visible = true;
        rpt_summary.DataSource = dt_log_summary;
        rpt_summary.DataBind();
        // Hides the controls and shows the summary; cancel reverses this.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }


    /// <summary>
    /// Returns true when at least one student whose BuildingNumber is the given logical building is
    /// scheduled into a section of a course with this UserCourseID. The query goes from schedule
    /// grades to students, to sections in the database building's section table, and then to its
    /// course table. The course code is placed into the SQL as written, without quotes.
    /// </summary>
    public static bool StudentsFromLogicalBuildingEnrolledInThisCourse(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, string local_course_code, int building_number, int dbBldgNum)
    {
        var iYS = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        var iYSG = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);

        // Get this building's info
        var iYC = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        var iYCrs = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        var dt_student = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                                                                                ", s.LastName " +
                                                                                                ", s.FirstName " +
                                                                                                ", s.Grade " +
                                                                                                " FROM " + iYSG + " sg" +
                                                                                                " JOIN " + iYS + " s ON sg.StuRefNum = s.StuRefNum " +
                                                                                                " JOIN " + iYC + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                                                                                                " JOIN " + iYCrs + " c ON cs.CourseNum = c.CourseNum " +
                                                                                                " WHERE s.BuildingNumber = " + building_number.ToString() +
                                                                                                " AND c.UserCourseID = " + local_course_code +
                                                                                               ";", myConnection);
        if (dt_student.Rows.Count > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Returns the DbBuildingNumber stored for one student in the year's student table, or 0 when
    /// no row matches; the reference number is placed into the SQL as written.
    /// </summary>
    public static short GetStudentDbBuildingNumberFromStuRefNum(MySql.Data.MySqlClient.MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        short DbBuildingNumber = 0;
        var iYS = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        System.Data.DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                                                                ", s.DbBuildingNumber " +
                                                                                " FROM " + iYS + " s " +
                                                                                    " WHERE s.StuRefNum=" + stuRefNum +
                                                                                    ";", myConnection);
        if (dt.Rows.Count > 0)
        {
            DbBuildingNumber = Convert.ToInt16(dt.Rows[0]["DbBuildingNumber"]);
        }
        return DbBuildingNumber;
    }

    /// <summary>
    /// Convenience overload that creates a new connection from the shared connection string and
    /// passes it on.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        return GetEndOfYearDayNumberForBuilding(new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()), db_bldgNum, yearXXYY);
    }

    /// <summary>
    /// Returns the YearCapture value of the first row in the building's school-data table as text,
    /// or an empty string when the table has no rows; LineNumber is selected but not read.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySql.Data.MySqlClient.MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        var iSchoolData = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);

        System.Data.DataTable dtSchData = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber, " +
                    " s.YearCapture FROM " + iSchoolData + " s;",
                    myConnection);
        string day_num = "";
        if (dtSchData.Rows.Count > 0)
        {
            day_num = Convert.ToString(dtSchData.Rows[0]["YearCapture"]);
        }
        return day_num;
    }

    /// <summary>
    /// Scans every row and keeps the DayDate of the last row whose DayNumber text equals day_num.
    /// It returns "" when nothing matches. For example, with rows (180, 6/7) and (180, 6/8), it
    /// returns 6/8. The table needs DayNumber and DayDate columns.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, System.Data.DataTable dt_days)
    {
        // get date from daynumber
        string DT = "";
        for (int b = 0; b < dt_days.Rows.Count; b++)
        {
            if (dt_days.Rows[b]["DayNumber"].ToString() == day_num && dt_days.Rows[b]["DayNumber"].ToString() != null)
            {
                DT = dt_days.Rows[b]["DayDate"].ToString();
            }
        }
        return DT;
    }

    /// <summary>
    /// In "Detail" mode, shows the resource-type and JSON-sent columns for each bound item;
    /// otherwise they keep the visibility set in markup.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
        }
    }

    /// <summary>
    /// Prints the stored report DataSet. It needs data from a send in this page's ViewState, titles
    /// the report with the name of building index 0, and picks the detail or summary PDF by the
    /// stored level.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        var school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        // The suffix added below gives file names such as
        // "MN_RalvoBex_Update_Course_Summary_Report".
        var file_name = "MN_RalvoBex_Update_Course_";
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, school_year, file_name + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, school_year, file_name + "Summary_Report");
        }
        else
        {
            // Any detail level other than "Detail" or "Summary" produces only an alert, and no PDF
            // is made.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }
}
