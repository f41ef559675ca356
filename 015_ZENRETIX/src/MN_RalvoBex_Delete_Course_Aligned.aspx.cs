/*
 * Deletes one course and its dependent resources from the RalvoBex ODS for a chosen building, then
 * shows and prints a report of the result. On first load it checks the user's privilege,
 * certification, vendor settings and MCCC setup, fills the building list and restores the saved
 * building and course choices. The course combo loads matches on demand through LoadCourseList,
 * and picking a course fills the course labels through LoadCourseInfo. The delete handler reads
 * those labels rather than the database, so a course must be loaded before deleting. It runs a
 * fixed chain of ralvobex_mn_2324_aligned delete calls, logs each step, merges their error tables
 * into one detail table, and keeps the report data in ViewState so a later print postback can turn
 * it into PDF or JSON output.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrireTia;
using TelmeLio;
using SolviVex;
using ZENRETIXLic;
using ZENRETIXPerm;
using System.Data;
using PRS_Func;
using JS_Functions;
using System.Web.Services;
using MySql.Data.MySqlClient;
using AjaxControlToolkit;
using DalmeVia;
using RalvoBex.MN.Sdk.Client;
using MN_RalvoBex;
using IxteZa;
using static PrinoTec.RalvoBexEvents;
using static IxteZa.Reporting;


public partial class MN_RalvoBex_Delete_Course_Aligned : System.Web.UI.Page
{
    #region Fields
    /// <summary>
    /// Course key held in ViewState, so it survives postbacks of this page only; it is set from the
    /// combo's value and read by LoadCourseInfo.
    /// </summary>
    public string pCourseNumber
    {
        get
        {
            string pCourseNumber_value;
            // A missing ViewState entry casts to a null string, so before any course has been
            // chosen the getter yields an empty string rather than null, and LoadCourseInfo shows
            // its "select a course" alert.
            if ((string)this.ViewState["pCourseNumber"] != null)
            {
                pCourseNumber_value = (string)this.ViewState["pCourseNumber"];
                return pCourseNumber_value;
            }
            else
            {
                return String.Empty;
            }
        }
        set { this.ViewState["pCourseNumber"] = value; }
    }

    /// <summary>
    /// Report data built by the delete handler, kept in ViewState between the delete postback and
    /// the print postback; a null or table-less value makes print show "No data found to print".
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }
    #endregion

    #region Page Load

    /// <summary>
    /// Runs on every request; the title and label texts are rebuilt each time, while certification,
    /// settings checks and list loading happen only on the first GET.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        Page.Title = ralvobex_mn_2324_aligned.stateDataSystemBrandname + " Delete Course";

        // Users without privilege 7 are sent away; Response.Redirect with a single argument ends
        // the request, so nothing below runs for them.
        if (CurrentUserSettings.GetCurrentUserPriv(7) == false) {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        // Registering these buttons makes them cause full postbacks instead of partial
        // update-panel postbacks.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(this.btn_delete_course);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print);

        btn_delete_course.Text = ralvobex_mn_2324_aligned.stateDataSystemBrandname + " Delete Course";
        lbl_delete_course.Text = ralvobex_mn_2324_aligned.stateDataSystemBrandname + " Delete Course";
        lbl_overview.Text = "This option will delete in the " + ralvobex_mn_2324_aligned.stateDataSystemBrandname + " ODS all resources related to a course, including dependent resources (Sections, Student & Staff Section Associations, Grades).";
        lbl_summary.Text = ralvobex_mn_2324_aligned.stateDataSystemBrandname + " Update Course Summary";
        lbl_details.Text = ralvobex_mn_2324_aligned.stateDataSystemBrandname + " Update Course - Process Details";

        // IF THE PAGE IS INITIALLY LOADED
        if (!IsPostBack)
        {
            // GET THE SCHOOL YEAR
            Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // IF CERTIFICATION STATUS IS INCOMPLETE, DISPLAY PRECERTIFICATION PANEL, ELSE DISPLAY CONTROLS PANEL
            bool certificationStatus = Certification.GetRalvoBexCertificationStatusByStateAndYear(ralvobex_mn_2324_aligned.statePostalAbreviation, schoolSpecsYear);
            // Certification decides which of the two panels shows; the later settings checks can
            // still hide the controls panel even when certified.
            pnl_precertification.Visible = ! certificationStatus;
            Label3.Text = (pnl_precertification.Visible == true) ? "This option will be made available to you once the certification process for " + ralvobex_mn_2324_aligned.stateDataSystemBrandname + " has been completed." : "";
            pnl_controls.Visible = certificationStatus;


            //GET THE SAVED PREFERENCES AND DISPLAY ON THE SCREEN
            Load_RalvoBex_Prefs();

            // Kept enabled here; the checks below hide the whole panel instead of disabling single
            // controls.
            wc_courses.Enabled = true;


            // QUERIES
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // Two-digit start and end years joined, e.g. 2023 gives "23" and "24", so "2324"; 2099
            // gives "99" and 2100 % 100 = 0, so "9900".
            String yearXXYY = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
            String tn_integrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            DataTable dt_vendorInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, IsMcccEnabled" +
                ", OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + tn_integrations + " WHERE IsEnabled=1 AND VendorID=5;", myConnection);

            // Empty defaults make the check below fail closed when the query finds no enabled
            // vendor row; only the first row is read when there are several.
            string odsApiDiscoveryUrl = "";
            string oauthUrl = "";
            string key = "";
            string secret = "";
            bool IsSpecialEdEnabled = false;
            bool IsMcccEnabled = false;
            if (dt_vendorInfo.Rows.Count > 0)
            {
                odsApiDiscoveryUrl = dt_vendorInfo.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dt_vendorInfo.Rows[0]["OauthUrl"].ToString();
                key = dt_vendorInfo.Rows[0]["ClientKey"].ToString();
                secret = dt_vendorInfo.Rows[0]["ClientSecret"].ToString();
                IsSpecialEdEnabled = Convert.ToBoolean(dt_vendorInfo.Rows[0]["IsSpecialEdEnabled"]);
                IsMcccEnabled = Convert.ToBoolean(dt_vendorInfo.Rows[0]["IsMcccEnabled"]);
            }


            // ARE ODS URL, OAUTH URL, KEY & SECRET CONFIGURED?
            if (odsApiDiscoveryUrl == "" || oauthUrl == "" || key == "" || secret == "")
            {
                // The three checks are independent and each overwrites the note, so when several
                // fail the message from the last failing check is the one shown.
                lbl_controls_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            // IS MCCC ENABLED FOR THIS DISTRICT (VALUE IN UTILITIES - Integrations TABLE)?
            if (IsMcccEnabled == false)
            {
                lbl_controls_note.Text = "This page will be enabled for you once you have completed the on-boarding process for MCCC in RalvoBex.";
                pnl_controls.Visible = false;
            }

            // HAS THE PRELIMINARY STEPS FOR MCCC FOR YOUR DISTRICT BEEN COMPLETED FOR THIS SCHOOL YEAR?
            if (Utilities.StartYearPrepDoneForMCCC(schoolSpecsYear, myConnection) == false)
            {
                lbl_controls_note.Text = "Please do not use this page until you have completed preliminary tasks for MCCC reporting in RalvoBex on Ralsavio > RalvoBex > Start Year in the Prep tab.";
                pnl_controls.Visible = false;
            }

            // LOAD BUILDINGS
            #region Buildings
            Int16 numOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // Starts at index 1, so the building at index 0 is never offered; numOfBuildings is
            // read from session and cast directly, which requires a boxed Int16 there.
            for (Int16 i = 1; i < numOfBuildings; i++)
            {
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }
            #endregion


            // LOAD COURSES
            string building_number = ddl_building.SelectedValue;
            // On first load this takes whatever course value Load_RalvoBex_Prefs put on the combo, so
            // the course saved from the last visit is shown before anything is chosen.
            pCourseNumber = wc_courses.SelectedValue;

            // Fills the course labels for the restored course; if that course is not in the
            // selected building, LoadCourseInfo falls back to the building's first course.
            LoadCourseInfo(building_number);
            // Clears the combo selection after the labels are filled, so the labels keep showing
            // the loaded course while the combo is ready for a new search.
            wc_courses.SelectedIndex = -1;
            wc_courses.Focus();

            // LOAD RALVOBEX REPORTING PREFERENCE FROM DB
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
        }
    }
    #endregion

    #region Controls Panel

    /// <summary>
    /// Changing building saves the new building index at once and rebinds the combo to that
    /// building's first 150 courses, preselecting the first one.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        string buildingNum = ddl_building.SelectedValue;
        this.Save_RalvoBex_Prefs();
        LoadCourseList(buildingNum);
    }

    /// <summary>
    /// Only a non-empty selection replaces pCourseNumber and reloads the labels; an empty selection
    /// leaves the previous course shown, and preferences are saved either way.
    /// </summary>
    protected void wc_courses_IndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        Lic_Specs.CurrentBuildingSpecs();
        string building_number = ddl_building.SelectedValue;
        // LOAD COURSE INFO
        if (wc_courses.SelectedValue != "")
        {
            pCourseNumber = wc_courses.SelectedValue;
            this.LoadCourseInfo(building_number);
        }
        wc_courses.Text = "";
        wc_courses.Focus();
        Save_RalvoBex_Prefs();
    }

    /// <summary>
    /// Load-on-demand handler: e.Text is what the user typed, cleaned with StringCleaner and then
    /// escaped inside LoadCourseList, with at most 150 rows returned.
    /// </summary>
    protected void wc_courses_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT 150";
        string buildingNum = ddl_building.SelectedValue;
        DataTable dt = LoadCourseList(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), buildingNum);

        this.wc_courses.DataTextField = "CourseName";
        this.wc_courses.DataValueField = "CourseNum";

        this.wc_courses.DataSource = dt;
        this.wc_courses.DataBind();
        update_panel_controls.Update();
    }

    /// <summary>
    /// Fills the labels the delete handler relies on, with no extra check between this and the
    /// delete: CourseNum, the UserCourseID display number, college course code, college
    /// organization id, name and update date. The table name depends on building_number, so the
    /// same course key can give different rows in different buildings.
    /// </summary>
    protected void LoadCourseInfo(string building_number)
    {
        if (pCourseNumber != "")
        {
            string tn_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(building_number));

            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum" +
                " , UserCourseID" +
                " , CourseNum AS CourseNumDisplay" +
                " , UserCourseID AS CourseNumDisplay_21" +
                " , CourseName" +
                " , Weight" +
                " , GradCreditVal" +
                " , GpaVal" +
                " , IsHonorRoll" +
                " , IsReportCard" +
                " , IsTermExam" +
                " , BlockLength+1 AS BlockLength" +
                " , GradingScale" +
                " , CourseTermType" +
                " , ScedCode" +
                " , RalvoBexCourseCode" +
                " , AltCourseID" +
                " , CourseComment" +
                " , LongCourseName" +
                " , CollegeCourseCode" +
                " , CollegeCode" +
                " , PostSecondaryInstitution AS CollegeEdOrgID" +
                " , UpdateDate " +
                " FROM " + tn_Courses + " c " +
                " WHERE CourseNum = '" + MySqlHelper.EscapeString(pCourseNumber) + "';");

            // Exact match on the stored key; when it finds nothing, the fallback below shows the
            // building's lowest CourseNum instead, so the labels can show a course other than
            // pCourseNumber.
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
                dt = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum" +
                " , UserCourseID" +
                " , CourseNum AS CourseNumDisplay" +
                " , UserCourseID AS CourseNumDisplay_21" +
                " , CourseName" +
                " , Weight" +
                " , GradCreditVal" +
                " , GpaVal" +
                " , IsHonorRoll" +
                " , IsReportCard" +
                " , IsTermExam" +
                " , BlockLength+1 AS BlockLength" +
                " , GradingScale" +
                " , CourseTermType" +
                " , ScedCode" +
                " , RalvoBexCourseCode" +
                " , AltCourseID" +
                " , CourseComment" +
                " , LongCourseName" +
                " , CollegeCourseCode" +
                " , CollegeCode" +
                " , PostSecondaryInstitution AS CollegeEdOrgID" +
                " , UpdateDate " +
                " FROM " + tn_Courses + " c " +
                " ORDER BY CourseNum ;");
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
            // Reached only while pCourseNumber is empty; the labels keep whatever they showed
            // before.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoCourse", "<script language='javascript'>alert('Please select a course for this building.'); </script>", false);
        }

        update_panel_controls.Update();
        wc_courses.Text = "";
    }

    /// <summary>
    /// Searches in up to three passes and returns the first pass with rows: name or number
    /// containing the text, then SCED code containing the text, then rows with blank names. With an
    /// empty expression the pattern becomes '%%', which matches every non-null value, so the first
    /// pass lists all rows up to the limit.
    /// </summary>
    protected DataTable LoadCourseList(string limit, string expression, string buildingNum)
    {
        string tn_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(buildingNum));
        Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string selectCmd = "";
        string whereClause = "";
        expression = MySqlHelper.EscapeString(expression ?? "");

        // From 2021 on, courses are shown and sorted by UserCourseID cast to a signed number (so
        // "10" sorts after "9"), and blank names are left out; earlier years use CourseNum and
        // label blank names with a placeholder.
        if (schoolSpecsYear >= 2021)
        {
            // SETUP SEARCH CRITERIA
            whereClause = "WHERE (CourseName LIKE '%" + expression + "%' OR UserCourseID LIKE '%" + expression + "%') ";
            selectCmd = "SELECT CAST(CourseNum AS CHAR) AS CourseNum , UserCourseID AS CourseNumDisplay , CAST(UserCourseID AS SIGNED) AS CourseNumSort , CourseName FROM " + tn_Courses + " " + whereClause + "AND CourseName IS NOT NULL AND CourseName <> '' ORDER BY CourseNumSort " + limit + ";";
        }
        else
        {
            // SETUP SEARCH CRITERIA
            whereClause = "WHERE (CourseName LIKE '%" + expression + "%' OR CourseNum LIKE '%" + expression + "%') ";
            selectCmd = "SELECT CAST(CourseNum AS CHAR) AS CourseNum , CAST(CourseNum AS CHAR) AS CourseNumDisplay , CourseNum AS CourseNumSort , (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName FROM " + tn_Courses + " " + whereClause + "ORDER BY CourseNumSort " + limit + ";";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(selectCmd);

        // Second pass only when the name or number search found nothing, e.g. a typed SCED code.
        if (dt.Rows.Count == 0)
        {
            // TRY SEARCHING BY COURSECODE
            // SETUP SEARCH CRITERIA
            whereClause = "WHERE (c.SCEDCode LIKE '%" + expression + "%') ";

            if (schoolSpecsYear >= 2021)
            {
                selectCmd = "SELECT CAST(c.CourseNum AS CHAR) AS CourseNum , c.UserCourseID AS CourseNumDisplay , CAST(c.UserCourseID AS SIGNED) AS CourseNumSort , c.CourseName " +
                " FROM " + tn_Courses + " c " + whereClause + " AND c.CourseName IS NOT NULL " +
                " AND c.CourseName <> '' " +
                " ORDER BY CourseNumSort " + limit + ";";
            }
            else
            {
                selectCmd = "SELECT CAST(CourseNum AS CHAR) AS CourseNum , CAST(CourseNum AS CHAR) AS CourseNumDisplay , CourseNum AS CourseNumSort , (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName " +
                " FROM " + tn_Courses + " " + whereClause + " ORDER BY CourseNumSort " + limit + ";";
            }
            dt = DataAccess.RunSqlQuerywithDataTable(selectCmd);
        }

        // Third pass only when neither text search matched.
        if (dt.Rows.Count == 0)
        {
            // TRY SEARCHING BY CourseName = '' OR CourseName IS NULL
            // SETUP SEARCH CRITERIA
            whereClause = "WHERE (CourseName = '' OR CourseName IS NULL) ";

            if (schoolSpecsYear >= 2021)
            {
                selectCmd = "SELECT CAST(CourseNum AS CHAR) AS CourseNum , UserCourseID AS CourseNumDisplay , CAST(UserCourseID AS SIGNED) AS CourseNumSort , CourseName " +
                    " FROM " + tn_Courses + " " + whereClause + " AND CourseName IS NOT NULL " +
                    " AND CourseName <> '' " +
                    " ORDER BY CourseNumSort " + limit + ";";
            }
            else
            {
                // Before 2021 this pass lists the blank-name rows under the placeholder name.
                selectCmd = "SELECT CAST(CourseNum AS CHAR) AS CourseNum , CAST(CourseNum AS CHAR) AS CourseNumDisplay , CourseNum AS CourseNumSort , (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName " +
                    " FROM " + tn_Courses + " " + whereClause + " ORDER BY CourseNumSort " + limit + ";";
            }
            dt = DataAccess.RunSqlQuerywithDataTable(selectCmd);
        }

        return dt;
    }

    /// <summary>
    /// Unfiltered first page of the building's courses, bound to the combo with the first row
    /// preselected; an empty result leaves the selected value as an empty string.
    /// </summary>
    protected void LoadCourseList(string buildingNum)
    {
        string limit = "LIMIT 150";
        DataTable dt = LoadCourseList(limit, "", buildingNum);
        string first_course_offering = "";

        // HAS RESULTS
        if (dt.Rows.Count > 0)
        {
            first_course_offering = dt.Rows[0]["CourseNum"].ToString();
        }

        this.wc_courses.DataTextField = "CourseName";
        this.wc_courses.DataValueField = "CourseNum";

        this.wc_courses.DataSource = dt;
        this.wc_courses.DataBind();
        this.wc_courses.SelectedValue = first_course_offering;
        update_panel_controls.Update();
    }

    /// <summary>
    /// The delete button is enabled only while the course name box holds text.
    /// </summary>
    protected void EnableDisableUpdateButton()
    {
        string offering_name = txt_course_name.Text;
        btn_delete_course.Enabled = (offering_name != "");
    }

    /// <summary>
    /// The building is restored by list index and the course by value, with defaults "0" and "1"
    /// when nothing was saved.
    /// </summary>
    protected void Load_RalvoBex_Prefs()
    {
        ddl_building.SelectedIndex = Convert.ToInt32(Common.LoadPreference("RalvoBex_DeleteCourse_Building", "0"));
        wc_courses.SelectedValue = Common.LoadPreference("RalvoBex_DeleteCourse_Course", "1");
    }

    /// <summary>
    /// The building is stored by index, so the saved choice points to a different building if the
    /// list order changes.
    /// </summary>
    protected void Save_RalvoBex_Prefs()
    {
        // SAVE BUILDING #
        Common.SavePreference("RalvoBex_DeleteCourse_Building", ddl_building.SelectedIndex.ToString());

        // SAVE COURSE
        Common.SavePreference("RalvoBex_DeleteCourse_Course", wc_courses.SelectedValue.ToString());
    }

    #endregion

    #region Button Handling

    #region Summary Button Handling

    /// <summary>
    /// Returns to the controls panel and drops the report data, so a later print finds nothing to
    /// print.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }

    /// <summary>
    /// Deletes the shown course for the selected building, with no confirmation step in this
    /// handler, then shows the report panels. The course number, college code and organization id
    /// come from the labels filled by LoadCourseInfo.
    /// </summary>
    protected void btn_delete_course_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        // Assumes a CurrentUserSettings object in session; the user name is written into every
        // event log entry below.
        string UI_Username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        Int32 pLeaId = Common.GetLeaId(yearXXYY);

        RalvoBex.MN.Sdk.Client.Configuration ClientConfiguration = null;
        bool YearOkForTest = true;

        // Only these two years get an RalvoBex client configuration; any other year stops with an
        // alert before anything is deleted.
        if (yearXXYY == "2324" || yearXXYY == "2425")
        {
            ClientConfiguration = ralvobex_mn_configuration.GetClientWithSchoolYear(myConnection, yearXXYY);
        }
        else
        {
            YearOkForTest = false;
        }

        if (YearOkForTest == false)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('This page is not yet updated for year:" + yearXXYY + "'); </script>", false);
            return;
        }

        // A null configuration means the year was accepted but no client could be built, and the
        // handler stops before any delete.
        if (ClientConfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        } // END OF CHECK FOR AUTHORIZATION TOKEN

        // One error table per resource type, passed by ref to each delete call and merged into
        // detailTable afterwards; error_logTable collects the page's own messages for the summary
        // list.
        DataTable error_logTable = Reporting.createRalvoBexErrorLogDT();
        DataTable course_error_logTable = Reporting.createRalvoBexErrorLogDT();
        DataTable section_error_logTable = Reporting.createRalvoBexErrorLogDT();
        DataTable staff_section_error_logTable = Reporting.createRalvoBexErrorLogDT();
        DataTable student_section_error_logTable = Reporting.createRalvoBexErrorLogDT();
        DataTable grades_error_logTable = Reporting.createRalvoBexErrorLogDT();
        DataTable course_offering_error_logTable = Reporting.createRalvoBexErrorLogDT();
        DataTable crs_crs_association_error_logTable = Reporting.createRalvoBexErrorLogDT();
        DataTable detailTable = Reporting.createRalvoBexErrorLogDT();


        // Local set shadows the ViewState property; it is filled by ProcessDetailTableForReporting
        // and copied into the property at the end.
        DataSet ds_pdfData = new DataSet();
        string reportName = "MN RalvoBex Delete Course <BR> Course: " + lbl_course_number_display.Text + "<BR>RalvoBex Process - Delete One Course";

        int p_building_number = Convert.ToInt32(ddl_building.SelectedValue);
        string tn_ban_building = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // Only buildings with a non-zero SchoolId are listed, and DbBuildingNumber falls back to
        // BuildingNumber when null, so the selected value can match either form.
        DataTable buildingDt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " , IFNULL(b.SchoolId, 0) AS SchoolId " +
            " FROM " + tn_ban_building + " b " +
            " WHERE IFNULL(b.SchoolId, 0) <> 0;", myConnection);

        int numOfBuildings = buildingDt.Rows.Count;

        string tn_btfc = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY);
        DataTable dt_dates = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tn_btfc + ";", myConnection);

        
        // Deletes run for each listed building whose DbBuildingNumber equals the selected
        // building; when none matches, nothing is deleted and the report comes back empty.
        if (numOfBuildings > 0)
        {
            for (int i = 0; i < numOfBuildings; i++)
            {
                int DbBuildingNumber = Convert.ToInt16(buildingDt.Rows[i]["DbBuildingNumber"]);
                int BuildingNumber = Convert.ToInt32(buildingDt.Rows[i]["BuildingNumber"]);
                int p_schoolId = Convert.ToInt32(buildingDt.Rows[i]["SchoolId"]);
                string p_BuildingNumber = BuildingNumber.ToString();

                if (p_building_number == DbBuildingNumber)
                {
                    // Both the first and the last school day numbers must be non-zero before
                    // anything is deleted; a zero adds an error line to the summary instead. An
                    // empty dates table adds nothing.
                    if (dt_dates.Rows.Count > 0)
                    {
                        if (Convert.ToInt16(dt_dates.Rows[0]["FirstSchoolDayNumber"]) != 0)
                        {
                            if (Convert.ToInt16(dt_dates.Rows[0]["LastSchoolDayNumber"]) != 0)
                            {

                                // DELETE COURSE RESOURCES

                                // DELETE COURSE
                                string p_expressed_course_number = lbl_course_number_display.Text;
                                // The display number, which is UserCourseID for 2021 and later, is
                                // the course identifier sent to every delete call below.
                                if (p_expressed_course_number != "")
                                {
                                    string expresss_course_program_code = lbl_college_course_code.Text;
                                    int expresss_course_entity_id = 0;
                                    // An empty organization id stays 0; a non-empty value must be
                                    // numeric, or Convert.ToInt32 throws.
                                    if (lbl_college_ed_org_id.Text != "") // check its not empty
                                    {
                                        expresss_course_entity_id = Convert.ToInt32(lbl_college_ed_org_id.Text);
                                    }

                                    if (yearXXYY == "2324" || yearXXYY == "2425" || yearXXYY == "2526")
                                    {
                                        // Runs grades, then student and staff section
                                        // associations, sections, course offerings and
                                        // course-course associations, and the course itself last.
                                        // Each step logs a DELETE event with its own error table
                                        // and then merges that table into detailTable, in the same
                                        // order.
                                        ralvobex_mn_2324_aligned.DeleteAllGrades_ForACourseAndSchool(p_expressed_course_number, p_schoolId, ClientConfiguration, ref grades_error_logTable);
                                        LogRalvoBexCourseEvent(myConnection, "DELETE", "Grades", false, p_expressed_course_number, p_BuildingNumber, UI_Username, yearXXYY, grades_error_logTable);
                                        detailTable.Merge(grades_error_logTable);

                                        ralvobex_mn_2324_aligned.DeleteAllStudentSectionAssociations_ForACourseAndSchool(p_expressed_course_number, p_schoolId, ClientConfiguration, ref student_section_error_logTable);
                                        LogRalvoBexCourseEvent(myConnection, "DELETE", "StudentSectionAssociations", false, p_expressed_course_number, p_BuildingNumber, UI_Username, yearXXYY, student_section_error_logTable);
                                        detailTable.Merge(student_section_error_logTable);

                                        ralvobex_mn_2324_aligned.DeleteAllStaffSectionAssociations_ForACourseAndSchool(p_expressed_course_number, p_schoolId, ClientConfiguration, ref staff_section_error_logTable);
                                        LogRalvoBexCourseEvent(myConnection, "DELETE", "StaffSectionAssociations", false, p_expressed_course_number, p_BuildingNumber, UI_Username, yearXXYY, staff_section_error_logTable);
                                        detailTable.Merge(staff_section_error_logTable);

                                        ralvobex_mn_2324_aligned.DeleteAllSections_ForACourseAndSchool(p_expressed_course_number, p_schoolId, ClientConfiguration, ref section_error_logTable);
                                        LogRalvoBexCourseEvent(myConnection, "DELETE", "Sections", false, p_expressed_course_number, p_BuildingNumber, UI_Username, yearXXYY, section_error_logTable);
                                        detailTable.Merge(section_error_logTable);

                                        ralvobex_mn_2324_aligned.DeleteAllCourseOfferings_ForACourseAndSchool(p_expressed_course_number, p_schoolId, ClientConfiguration, ref course_offering_error_logTable);
                                        LogRalvoBexCourseEvent(myConnection, "DELETE", "CourseOffering", false, p_expressed_course_number, p_BuildingNumber, UI_Username, yearXXYY, course_offering_error_logTable);
                                        detailTable.Merge(course_offering_error_logTable);

                                        // Unlike the other steps, this call also takes the LEA id
                                        // and the college course code and organization id read
                                        // from the labels.
                                        ralvobex_mn_2324_aligned.DeleteAllCourseCourseAssociations_ForACourseAndSchool(pLeaId, p_schoolId, p_expressed_course_number, ClientConfiguration, ref crs_crs_association_error_logTable, expresss_course_program_code, expresss_course_entity_id);
                                        LogRalvoBexCourseEvent(myConnection, "DELETE", "CourseCourseAssociation", false, p_expressed_course_number, p_BuildingNumber, UI_Username, yearXXYY, crs_crs_association_error_logTable);
                                        detailTable.Merge(crs_crs_association_error_logTable);

                                        ralvobex_mn_2324_aligned.DeleteOneCourseCourse(p_expressed_course_number, p_schoolId, ClientConfiguration, ref course_error_logTable);
                                        LogRalvoBexCourseEvent(myConnection, "DELETE", "Course", false, p_expressed_course_number, p_BuildingNumber, UI_Username, yearXXYY, course_error_logTable);
                                        detailTable.Merge(course_error_logTable);
                                    }

                                 }
                                else
                                {
                                    addLineToSummary("Course not set.  Please specify a course.", ref error_logTable, true);
                                }
                            }
                            else
                            {
                                DataRow newRow = error_logTable.NewRow();
                                newRow["ERROR"] = "RalvoBex Process - Delete Course: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                                error_logTable.Rows.Add(newRow);
                            }
                        }
                                else
                        {
                            DataRow newRow = error_logTable.NewRow();
                            newRow["ERROR"] = "RalvoBex Process - Delete Course: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                            error_logTable.Rows.Add(newRow);
                        }
                    }

                }
            }
        }

        // Builds the report from the detail and summary tables at the stored detail level; the
        // result is kept in ViewState for btn_summary_print_Click.
        ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, reportName, ref detailTable, ref error_logTable, ref ds_pdfData, yearXXYY, "Send");
        this.ds_pdfData = ds_pdfData;
        this.rpt_details.DataSource = detailTable;
        this.rpt_details.DataBind();
        lbl_details.Visible = true;
        rpt_details.Visible = true;
        // The summary repeater shows only page-level messages such as missing school days;
        // per-resource results go to the details repeater.
        this.rpt_summary.DataSource = error_logTable;
        this.rpt_summary.DataBind();
        this.pnl_controls.Visible = false;
        this.pnl_summary.Visible = true;
    }

    #endregion

    #region RalvoBex Functions

    /// <summary>
    /// Returns 0 when no student row matches the reference number; only the first matching row is
    /// read.
    /// </summary>
    public static Int16 GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        Int16 studentDbBuildingNumber = 0;
        string tn_stu = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
            ", s.DbBuildingNumber " +
            " FROM " + tn_stu + " s " +
            " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';", myConnection);

        if (dt.Rows.Count > 0)
        {
            studentDbBuildingNumber = Convert.ToInt16(dt.Rows[0]["DbBuildingNumber"]);

        }

        return studentDbBuildingNumber;
    }

    /// <summary>
    /// Convenience overload that builds a connection from the configured string and delegates.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GetEndOfYearDayNumberForBuilding(myConnection, db_bldgNum, yearXXYY);
    }

    /// <summary>
    /// Returns the YearCapture text from the first row of the building's SysInfo_SchoolData table,
    /// or an empty string when the table has no rows.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {

        string tn_info = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber, " +
        " s.YearCapture " +
        " FROM " + tn_info + " s;", myConnection);

        string yearCapture = "";
        if (dt.Rows.Count > 0)
        {
            yearCapture = Convert.ToString(dt.Rows[0]["YearCapture"]);
        }
        return yearCapture;
    }

    /// <summary>
    /// Scans every row and compares the day numbers as text, so "5" does not match "05"; when
    /// several rows match, the last one wins, and an empty string means no match.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        String day_date = "";

        for (int a = 0; a < dt_days.Rows.Count; a++)
        {
            if (dt_days.Rows[a]["DayNumber"].ToString() == day_num && (dt_days.Rows[a]["DayNumber"].ToString() != null))
            {
                day_date = dt_days.Rows[a]["DayDate"].ToString();
            }
        }
        return day_date;
    }

    /// <summary>
    /// The resource type and JSON columns are hidden unless the detail level is "Detail", so the
    /// summary level shows only the remaining columns.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            var col_resource_type = e.Item.FindControl("col_resource_type");
            var col_json_sent = e.Item.FindControl("col_json_sent");
            col_resource_type.Visible = true;
            col_json_sent.Visible = true;
        }
    }
    /// <summary>
    /// Output depends on the detail level: "Detail" and "Summary" print PDFs titled from the
    /// summary and detail labels and named after the building at index 0, "OnlyJSON" writes a JSON
    /// file, and any other value asks the user to set the level.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {

        Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Covers both a fresh page and one where cancel cleared the data, because the data only
        // exists after a delete run on this page.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }
        string fileNamePrefix = "MN_RalvoBex_Delete_Course_";
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, fileNamePrefix + "Detail_Report");
            return;
        }

        if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, fileNamePrefix + "Summary_Report");
            return;
        }

        if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, schoolSpecsYear, fileNamePrefix);
            return;
        }
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        
    }
    #endregion
    #endregion
}
