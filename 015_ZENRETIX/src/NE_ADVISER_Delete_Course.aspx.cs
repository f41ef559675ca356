/*
 * Lets a user pick a building and a course, then deletes that course's records from the RalvoBex
 * service and shows a per-step error summary that can be printed. Page_Load checks privilege 7,
 * shows the controls only when the school year is Nebraska certified and RalvoBex integration
 * settings exist, and restores the saved building and course choices. The building dropdown and
 * the load-on-demand course combo both draw on LoadStaticBuildings and LoadCourseList. The delete
 * button runs a fixed sequence of deletions and stores the report data in view state. The print
 * and cancel buttons then read or clear that stored data.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using ZENRETIXLicensingClassLibrary;
using PrireTia;
using TelmeLio;
using SolviVex;
using DormeRel.Sdk.Client;

using MySql.Data.MySqlClient;
using DalmeVia;
using IxteZa;
using PrinoTec;
using MelbeLix.Sdk.Client;
using ZENRETIXGeneral;
using GalmeNia;
using Telerik.Web.UI;



public partial class NE_ADVISER_Delete_Course : System.Web.UI.Page
{
    //*******************************************************************************
    protected void Page_Load(object sender, EventArgs e)
    {
        // These three buttons are registered so they cause full postbacks rather than asynchronous
        // partial updates from an update panel.
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        sm.RegisterPostBackControl(this.btn_adviser_delete_course);
        sm.RegisterPostBackControl(this.btn_summary_cancel);
        sm.RegisterPostBackControl(this.btn_summary_print);

        // Users without privilege 7 are redirected away. Response.Redirect(string) ends the
        // response, so the rest of the load does not run for them.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }           //if (!CurrentUserSettings.GetCurrentUserPriv(7))

        // Setup runs only on the first request. Later postbacks rely on view state and the event
        // handlers.
        if (!Page.IsPostBack)
        {
            Int16 intSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // The two panels are mutually exclusive: the precertification notice shows when the
            // year is not certified, and the working controls show when it is.
            this.pnl_nebraska_precertification.Visible = !Certification.IsNebraskaCertified(intSchoolYear);
            this.pnl_controls.Visible = Certification.IsNebraskaCertified(intSchoolYear);

            Load_WiRalvoBex_Prefs();
            this.wc_courses.Enabled = true;

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // Builds a four-digit year code from the last two digits of the year and the next
            // year. For example, 2023 gives "2324" and 2099 gives "9900".
            string yearXXYY = string.Format("{0:00}{1:00}", (intSchoolYear % 100), ((intSchoolYear + 1) % 100));
            string mdl_intgs = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Reads the enabled integration row whose VendorID is 5, from the table for this year
            // code.
            DataTable integrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile" +
                                                                                    " FROM " + mdl_intgs + " WHERE IsEnabled=1 AND VendorID=" + (5).ToString() + ";", myConnection);

            string api_base_url = "";
            string auth_url = "";
            string client_key = "";
            string client_secret = "";

            // When no enabled row exists, all four settings stay empty and the check below hides
            // the controls.
            if (integrations.Rows.Count > 0)
            {
                api_base_url = integrations.Rows[0]["ApiUrl"].ToString();
                auth_url = integrations.Rows[0]["OauthUrl"].ToString();
                client_key = integrations.Rows[0]["ClientKey"].ToString();
                client_secret = integrations.Rows[0]["ClientSecret"].ToString();
     
                Convert.ToBoolean(integrations.Rows[0]["IsSpecialEdEnabled"]);
    
            }
            
            // If any of the four connection settings is blank, a prompt is shown and the controls
            // panel is hidden, even when the year is certified.
            if (api_base_url == "" || auth_url == "" || client_key == "" || client_secret == "")
            {
                lbl_adviser_update_student_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                this.pnl_controls.Visible = false;
            } 

            // Buildings are bound ordered by BuildingNumber, and the saved building preference is
            // an index into this order. Changing the ORDER BY changes which building a saved index
            // restores.
            DataTable dt = LoadStaticBuildings();

            this.ddl_state_reporting_building.DataTextField = "BuildingName";
            this.ddl_state_reporting_building.DataValueField = "BuildingNumber";
            this.ddl_state_reporting_building.DataSource = dt;
            this.ddl_state_reporting_building.DataBind();

            // The preferences are applied again here, after the building list is bound, so the
            // saved building index refers to the bound rows.
            Load_WiRalvoBex_Prefs();

            string bldgNum = ddl_state_reporting_building.SelectedValue;
            string dbBldgNum = GetDbBuildingNumber(bldgNum);

            // The restored course value is kept in view state, and the combo's visible selection
            // is then cleared.
            pCourseNumber = wc_courses.SelectedValue;
                (this.wc_courses.SelectedIndex) = -1;

            ((Control)wc_courses).Focus();

            // The report detail level ("Summary" if never set) is held in a hidden field. The
            // repeater column toggling and the print handler both read it from there.
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
            
        }                   //if (!Page.IsPostBack)
    }                       //protected void Page_Load(object sender, EventArgs e)


	//*******************************************************************************
	public string pCourseNumber
	{
		// Returns the course value stored in view state, or an empty string if none has been
		// stored yet.
		get
		{
			String ps = (String)ViewState["pCourseNumber"];
			if (ps != null)
			{
				return ps;
			}

			return String.Empty;
		}           //get
		set
		{
			ViewState["pCourseNumber"] = value;
		}           //set
	}               //public string pCourseNumber

	//*******************************************************************************
	private DataSet ds_pdfData
	{
		// The report DataSet lives in view state, so it survives from the delete postback to a
		// later print postback. It is null until a version 3 delete runs, and it is null again
		// after cancel.
		get
		{
			return (DataSet)ViewState["ds_pdfData"];
		}           //get
		set
		{
			ViewState["ds_pdfData"] = value;
		}           //set
	}               //private DataSet ds_pdfData


	//*******************************************************************************
	protected string GetDbBuildingNumber(string state_reporting_building_number)
	{
		// Maps a state reporting building number to its internal database building number by
		// filtering the static building table. It returns an empty string when no row matches.
		DataTable dtBlds = LoadStaticBuildings();
		String db_building_num = "";

		// The value is placed into the DataTable.Select expression unquoted, so it is compared as
		// a literal of the column's type.
		string fltrExpression = "BuildingNumber=" + state_reporting_building_number;
		DataRow[] drBlds = dtBlds.Select(fltrExpression);

		if (drBlds.Length > 0)
		{
			db_building_num = drBlds[0]["DbBuildingNumber"].ToString();
		}               //if (drBlds.Length > 0)

		return db_building_num;
	}               //protected string GetDbBuildingNumber(string state_reporting_building_number)

	//*******************************************************************************
	protected int GetSchoolId(string state_reporting_building_number)
	{
		// Same lookup as GetDbBuildingNumber, but it returns SchoolId. It returns 0 when no row
		// matches, and the delete handler treats 0 as "no school id".
		DataTable dtBlds = LoadStaticBuildings();
		int school_id = 0;

		string fltrExpression = "BuildingNumber=" + state_reporting_building_number;
		DataRow[] drBlds = dtBlds.Select(fltrExpression);

		if (drBlds.Length > 0)
		{
			school_id = Convert.ToInt32(drBlds[0]["SchoolId"]);
		}               //if (drBlds.Length > 0)

		return school_id;
	}               //protected int GetSchoolId(string state_reporting_building_number)

	//*******************************************************************************
	protected DataTable LoadStaticBuildings()
	{
		// The table name is resolved for the current year. The table is queried again on every
		// call, with no caching.
		string mdl_sb = SqlTableDefinitions.GetAYearTablename("static_buildings");
		DataTable dt = DataAccess.RunSqlQuerywithDataTable(
			"SELECT" +
			" sb.BuildingNumber,     sb.DbBuildingNumber,     sb.BuildingName,     sb.Min_Grade_Level,     sb.Max_Grade_Level,     sb.SchoolId,     sb.IsPrivateSchool" +
			" FROM " + mdl_sb + " sb" +
			" ORDER BY sb.BuildingNumber;");

		return dt;
	}

	//*******************************************************************************
	protected void ddl_state_reporting_building_SelectedIndexChanged(object sender, EventArgs e)
	{
		// After the building changes, the new selection is saved first, and then the course list
		// is reloaded for the new building's internal number.
		string bldgNum = ddl_state_reporting_building.SelectedValue;
		string dbBldgNum = GetDbBuildingNumber(bldgNum);

		Save_WiRalvoBex_Prefs();
		LoadCourseList(dbBldgNum);
	}           //protected void ddl_state_reporting_building_SelectedIndexChanged(object sender, EventArgs e)


	// search functions for the autocomplete

	//*******************************************************************************
	protected void wc_courses_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        BuildingSpecs bSpecs = Lic_Specs.CurrentBuildingSpecs();

        string bldgNum = ddl_state_reporting_building.SelectedValue;
        string dbBldgNum = GetDbBuildingNumber(bldgNum);

        // An empty selected value leaves the stored course number unchanged, so clearing the combo
        // text does not erase the last chosen course.
        if (wc_courses.SelectedValue != "")
        {
            pCourseNumber = wc_courses.SelectedValue;
        }
   
        ((Control)wc_courses).Focus();
        // The preference save stores whatever the combo currently holds, even when it is empty.
        Save_WiRalvoBex_Prefs();
    }           //protected void wc_courses_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)

	//*******************************************************************************
	protected void wc_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
	{
        // Load-on-demand handler for the course combo: e.Text is the text typed so far. It is
        // cleaned here and escaped again inside LoadCourseList.
        string limitStr = "LIMIT 150";
        String bldgNum = ddl_state_reporting_building.SelectedValue;

        String dbBldgNum = GetDbBuildingNumber(bldgNum);

        DataTable dt = LoadCourseList(limitStr, Common_thread_safe.StringCleaner(e.Text), dbBldgNum);

        this.wc_courses.DataTextField = "CourseName";
        this.wc_courses.DataValueField = "CourseNum";

        this.wc_courses.DataSource = dt;
        ((Control)this.wc_courses).DataBind();
        update_panel_course.Update();
    }

	//*******************************************************************************
	protected DataTable LoadCourseList(string limit, string expression, string dbBuildingNum)
    {
        // Convert.ToInt32 throws FormatException if dbBuildingNum is empty, which happens when
        // GetDbBuildingNumber finds no building.
        string mdl_crs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(dbBuildingNum));
        string sqlText = "";
     
        Int16 intSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string where_string = "";
        // A null search expression becomes empty, so the LIKE patterns reduce to '%%' and match
        // every non-null value.
        string likeText = MySqlHelper.EscapeString(expression ?? "");

        // From 2021 on, UserCourseID is both the value and the display number, and it is sorted
        // numerically through CAST AS SIGNED. Rows with blank names are excluded. Earlier years
        // use CourseNum and label blank names '*Available Course*'.
        if (intSchoolYear >= 2021)
        {
            where_string = "WHERE (CourseName LIKE '%" + likeText + "%' OR UserCourseID LIKE '%" + likeText + "%') ";
            sqlText = "SELECT " +
               "UserCourseID AS CourseNum ," +
               "UserCourseID AS CourseNumDisplay ," +
               "CAST(UserCourseID AS SIGNED) AS CourseNumSort , CourseName " +
               "FROM " + mdl_crs + " " + where_string +
               "AND CourseName IS NOT NULL " +
               "AND CourseName <> '' " +
               "ORDER BY CourseNumSort " + limit + ";";
        }                   //if (intSchoolYear >= 2021)
        else
        {
            where_string = "WHERE (CourseName LIKE '%" + likeText + "%' OR CourseNum LIKE '%" + likeText + "%') ";
            sqlText = "SELECT " +
              "CAST(CourseNum AS CHAR) AS CourseNum ," +
              "CAST(CourseNum AS CHAR) AS CourseNumDisplay ," +
              "CourseNum AS CourseNumSort , " +
              "(CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' " + 
              "ELSE CourseName END) AS CourseName " +
              "FROM " + mdl_crs + " " + where_string +
              "ORDER BY CourseNumSort " + limit + ";";
        }                   //else

        DataTable dtCrs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlText);

        // First fallback: when the name or number search finds nothing, the same text is matched
        // against SCEDCode. For example, typing "Alg" with no name or number match retries as
        // SCEDCode LIKE '%Alg%'. In the 2021+ form the bound value is CourseNum and UserCourseID
        // is only the display number.
        if (dtCrs.Rows.Count == 0)
        {
            where_string = "WHERE (c.SCEDCode LIKE '%" + likeText + "%') ";

            if (intSchoolYear >= 2021)
            {
                sqlText = "SELECT CAST(c.CourseNum AS CHAR) AS CourseNum , c.UserCourseID AS CourseNumDisplay , " +
                    "CAST(c.UserCourseID AS SIGNED) AS CourseNumSort , c.CourseName " +
                    "FROM " + mdl_crs + " c " + where_string +
                    " AND c.CourseName IS NOT NULL " +
                    " AND c.CourseName <> '' " +
                    " ORDER BY c.CourseNumSort " + limit + ";";
            }               //if (intSchoolYear >= 2021)
            else
            {
                sqlText = "SELECT CAST(CourseNum AS CHAR) AS CourseNum , CAST(CourseNum AS CHAR) AS CourseNumDisplay , " +
                    "CourseNum AS CourseNumSort , (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' " +
                    " ELSE CourseName END) AS CourseName " +
                    " FROM " + mdl_crs + " " + where_string + " ORDER BY CourseNumSort " + limit + ";";
            }               //else

            dtCrs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlText);
        }               //if (dtCrs.Rows.Count == 0)

        // Second fallback: if still empty, a query is built on blank course names. In pre-2021
        // years those rows come back labeled '*Available Course*' by the CASE expression.
        if (dtCrs.Rows.Count == 0)
        {
            where_string = "WHERE (CourseName = '' OR CourseName IS NULL) ";

            if (intSchoolYear >= 2021)
            {
                sqlText = "SELECT CAST(CourseNum AS CHAR) AS CourseNum , UserCourseID AS CourseNumDisplay , " +
                    "CAST(UserCourseID AS SIGNED) AS CourseNumSort , CourseName " +
                    "FROM " + mdl_crs + " " + where_string +
                    " AND CourseName IS NOT NULL " +
                    " AND CourseName <> '' " +
                    " ORDER BY CourseNumSort " + limit + ";";
            }               //if (intSchoolYear >= 2021)
            else
            {
                sqlText = "SELECT CAST(CourseNum AS CHAR) AS CourseNum , CAST(CourseNum AS CHAR) AS CourseNumDisplay , " +
                    "CourseNum AS CourseNumSort , (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' " + 
                    " ELSE CourseName END) AS CourseName " +
                    " FROM " + mdl_crs + " " + where_string + " ORDER BY CourseNumSort " + limit + ";";
            }               //else

            dtCrs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlText);
        }               //if (dtCrs.Rows.Count == 0)



        // The result is whichever query first returned rows, or the last empty result. The limit
        // string is appended unchanged to each query.
        return dtCrs;
    }                   //protected DataTable LoadCourseList(string limit, string expression, string dbBuildingNum)

	//*******************************************************************************
	protected void LoadCourseList(string buildingNum)
    {
        // Loads the whole list for a building (empty search, up to 150 rows) and preselects its
        // first row. The selection becomes an empty string when the building has no courses.
        string limit = "LIMIT 150";

        var dt = LoadCourseList(limit, "", buildingNum);
        string first_course = "";
        
        if (dt.Rows.Count > 0)
        {
            first_course = dt.Rows[0]["CourseNum"].ToString();
        }           //if (dt.Rows.Count > 0)

        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";

        this.wc_courses.DataSource = dt;
        ((Control)this.wc_courses).DataBind();
        wc_courses.SelectedValue = first_course;
        update_panel_course.Update();
    }               //protected void LoadCourseList(string buildingNum)

    //*******************************************************************************
    protected void EnableDisableUpdateButton()
    {
        // The delete button is enabled only while the course combo has a non-empty value.
        this.btn_adviser_delete_course.Enabled = wc_courses.SelectedValue != "";
    }           //protected void EnableDisableUpdateButton()

    //*******************************************************************************
    protected void Load_WiRalvoBex_Prefs()
    {
        // The building preference is a list index (default "0", the first building). The course
        // preference is a value (default "1"). Convert.ToInt32 throws if the stored building text
        // is not numeric.
        ddl_state_reporting_building.SelectedIndex = Convert.ToInt32(Common.LoadPreference("WisconsinRalvoBex_UpdateCourse_Building", "0"));
        wc_courses.SelectedValue = Common.LoadPreference("WisconsinRalvoBex_UpdateCourse_Course", "1");
    }               // protected void Load_WiRalvoBex_Prefs()

    //*******************************************************************************
    protected void Save_WiRalvoBex_Prefs()
    {
        // Saves the index to match how Load_WiRalvoBex_Prefs restores it.
        Common.SavePreference("WisconsinRalvoBex_UpdateCourse_Building", ddl_state_reporting_building.SelectedIndex.ToString());
        // The course is stored by value rather than index, so it still resolves when the course
        // list has been filtered differently.
        Common.SavePreference("WisconsinRalvoBex_UpdateCourse_Course", wc_courses.SelectedValue.ToString());
    }               //protected void Save_WiRalvoBex_Prefs()

    //*******************************************************************************
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        // Returns to the selection controls and drops the stored report, so a print after cancel
        // reports that there is no data.
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }               //protected void btn_cancel_summary_Click(object sender, EventArgs e)



    #region Section Associations
    //*******************************************************************************
    protected void btn_adviser_delete_course_Click(object sender, EventArgs e)
    {
        // A new connection is built here and passed to the token, logging and integration calls.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        Int16 intSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (intSchoolYear % 100), ((intSchoolYear + 1) % 100));

        CurrentUserSettings currentUserObject = ((CurrentUserSettings)Session["currUserObject"]);
        string userName = currentUserObject.UserName;

        MelbeLix.Sdk.Client.Configuration conToken = null;
        // A token is requested only for years that use version 3 of the API. For other years
        // conToken stays null, and the handler stops at the alert below.
        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            conToken = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }           //if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        if (conToken == null)
        {
            string js_string = "<script language='javascript'>alert('" + "An error occurred obtaining an authorization token." + "'); </script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", js_string, false);
            return;
        }           //if (conToken == null)

        // Each deletion step writes into its own error table with the shared layout from
        // createRalvoBexErrorLogDT. Each step's table is logged separately and also merged into
        // errorLog_details for the combined report.
        DataTable ralvobexErrorLog_dt = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_Courses = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_CourseOfferings = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_SectionsSummary = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_Sections = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_SectionStaffAssociationsSummary = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_SectionStaffAssociations = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_SectionStuAssociationsSummary = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_SectionStuAssociations = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_CourseGradesSummary = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_CourseGrades = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_CourseStuSectionAttendanceSummary = Reporting.createRalvoBexErrorLogDT();
        DataTable errorLog_CourseStuSectionAttendance = Reporting.createRalvoBexErrorLogDT();

        DataTable errorLog_details = Reporting.createRalvoBexErrorLogDT();

        DataSet ds_view_for_pdfs = new DataSet();

        string resourceType = "";
        // For version 3 the heading becomes the resource type string for the detail report. "<BR>"
        // is an HTML line break in that heading. Otherwise the heading rows go straight into the
        // summary table.
        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            resourceType = "ADVISER Delete Course <BR> Course: " + wc_courses.SelectedValue;
        }           //if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        else
        {
            Reporting.addLineToSummary("ADVISER Delete Course", ref ralvobexErrorLog_dt, true);
            Reporting.addLineToSummary("Course: " + wc_courses.SelectedValue, ref ralvobexErrorLog_dt, true);
        }           //else

        string bldgNum = ddl_state_reporting_building.SelectedValue;
        int school_id = GetSchoolId(bldgNum);

        // A building with no SchoolId (0) skips every deletion and adds a single ERROR row to the
        // summary.
        if (school_id != 0)
        {
            string courseID = wc_courses.SelectedValue;
  
            if (courseID != "")
            {
                if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
                {
                    // Deletions run from the per-student records tied to sections (attendance
                    // events, grades, student associations), through staff associations and
                    // sections, to the course offerings. Records attached to a section are removed
                    // before the section, and sections before the offerings. Each step is logged
                    // with its resource name before its errors are merged.
                    ralvobex_ne.DeleteAllStudentSectionAttendanceEvents_ForACourseAndSchool(courseID, school_id, conToken, ref errorLog_CourseStuSectionAttendance);
                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StudentSectionAttendanceEvents", false, courseID, bldgNum.ToString(), userName, yearXXYY, errorLog_CourseStuSectionAttendance);
                    errorLog_details.Merge(errorLog_CourseStuSectionAttendance);

                    ralvobex_ne.DeleteAllGrades_ForACourseAndSchool(courseID, school_id, conToken, ref errorLog_CourseGrades);
                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Grades", false, courseID, bldgNum.ToString(), userName, yearXXYY, errorLog_CourseGrades);
                    errorLog_details.Merge(errorLog_CourseGrades);

                    ralvobex_ne.DeleteAllStudentSectionAssociations_ForACourseAndSchool(courseID, school_id, conToken, ref errorLog_SectionStuAssociations);
                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StudentSectionAssociations", false, courseID, bldgNum.ToString(), userName, yearXXYY, errorLog_SectionStuAssociations);
                    errorLog_details.Merge(errorLog_SectionStuAssociations);

                    ralvobex_ne.DeleteAllStaffSectionAssociations_ForACourseAndSchool(courseID, school_id, conToken, ref errorLog_SectionStaffAssociations);
                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StaffSectionAssociations", false, courseID, bldgNum.ToString(), userName, yearXXYY, errorLog_SectionStaffAssociations);
                    errorLog_details.Merge(errorLog_SectionStaffAssociations);

                    ralvobex_ne.DeleteAllSections_ForACourseAndSchool(courseID, school_id, conToken, ref errorLog_Sections);
                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Sections", false, courseID, bldgNum.ToString(), userName, yearXXYY, errorLog_Sections);
                    errorLog_details.Merge(errorLog_Sections);

                    ralvobex_ne.DeleteAllCourseOfferings_ForACourseAndSchool(courseID, school_id, conToken, ref errorLog_CourseOfferings);
                    // The offering deletions are logged under the resource name "Course", not
                    // "CourseOfferings".
                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Course", false, courseID, bldgNum.ToString(), userName, yearXXYY, errorLog_CourseOfferings);
                    errorLog_details.Merge(errorLog_CourseOfferings);
                }
            }                   //if (courseID != "")
            else
            {
                // This branch is reached when the combo has no selected value.
                Reporting.addLineToSummary("Course not set.  Please specify a course.", ref ralvobexErrorLog_dt, true);
            }                   //else
        }               //if (school_id != 0)
        else
        {
            DataRow dr = ralvobexErrorLog_dt.NewRow();
            dr["ERROR"] = "State School ID is not specific for state reporting building: " + bldgNum;
            ralvobexErrorLog_dt.Rows.Add(dr);
        }           //else

        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            // Converts the merged details into summary rows and a DataSet of report views at the
            // chosen detail level. The DataSet is kept in view state for the print button.
            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, resourceType, ref errorLog_details, ref ralvobexErrorLog_dt, ref ds_view_for_pdfs, yearXXYY, "Send");
            ds_pdfData = ds_view_for_pdfs;
        }

        switch (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            // Version 3 shows one combined details repeater and hides all per-resource repeaters.
            case true:
                rpt_details.DataSource = errorLog_details;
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

                
                break;

            default:

                // The other path binds each resource's errors to its own repeater. Each log is
                // merged into its empty summary table, and both tables get the same "ERROR_STU,
                // ERROR" view sort first.
                errorLog_Courses.Merge(errorLog_CourseOfferings);
                rpt_course_offerings.DataSource = errorLog_Courses;
                rpt_course_offerings.DataBind();

                lbl_course_offerings.Visible = true;
                rpt_course_offerings.Visible = true;

                errorLog_SectionsSummary.Merge(errorLog_Sections);
                rpt_sections.DataSource = errorLog_SectionsSummary;
                rpt_sections.DataBind();

                lbl_sections.Visible = true;
                rpt_sections.Visible = true;

                errorLog_SectionStaffAssociationsSummary.DefaultView.Sort = "ERROR_STU, ERROR";
                errorLog_SectionStaffAssociations.DefaultView.Sort = "ERROR_STU, ERROR";
                errorLog_SectionStaffAssociationsSummary.Merge(errorLog_SectionStaffAssociations);
                rpt_staff_section_associations.DataSource = errorLog_SectionStaffAssociationsSummary;
                rpt_staff_section_associations.DataBind();

                lbl_staff_section_associations.Visible = true;
                rpt_staff_section_associations.Visible = true;

                errorLog_SectionStuAssociationsSummary.DefaultView.Sort = "ERROR_STU, ERROR";
                errorLog_SectionStuAssociations.DefaultView.Sort = "ERROR_STU, ERROR";
                errorLog_SectionStuAssociationsSummary.Merge(errorLog_SectionStuAssociations);
                rpt_student_section_associations.DataSource = errorLog_SectionStuAssociationsSummary;
                rpt_student_section_associations.DataBind();

                lbl_student_section_associations.Visible = true;
                rpt_student_section_associations.Visible = true;

                errorLog_CourseGradesSummary.DefaultView.Sort = "ERROR_STU, ERROR";
                errorLog_CourseGrades.DefaultView.Sort = "ERROR_STU, ERROR";
                errorLog_CourseGradesSummary.Merge(errorLog_CourseGrades);
                rpt_course_grades.DataSource = errorLog_CourseGradesSummary;
                rpt_course_grades.DataBind();

                lbl_course_grades.Visible = true;
                rpt_course_grades.Visible = true;

                errorLog_CourseStuSectionAttendanceSummary.DefaultView.Sort = "ERROR_STU, ERROR";
                errorLog_CourseStuSectionAttendance.DefaultView.Sort = "ERROR_STU, ERROR";
                errorLog_CourseStuSectionAttendanceSummary.Merge(errorLog_CourseStuSectionAttendance);
                rpt_course_student_section_attendance_events_summary.DataSource = errorLog_CourseStuSectionAttendanceSummary;
                rpt_course_student_section_attendance_events_summary.DataBind();

                lbl_course_student_section_attendance_events_summary.Visible = true;
                rpt_course_student_section_attendance_events_summary.Visible = true;

                
                break;
        }           //switch (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))

        // The summary is bound on every path, including the no-school and no-course cases, and the
        // page then switches from the controls to the summary panel.
        rpt_summary.DataSource = ralvobexErrorLog_dt;
        rpt_summary.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }               //protected void btn_adviser_delete_course_Click(object sender, EventArgs e)
    #endregion Section Associations

    #region STATE SPECIFIC DEFAULTS

    #region NEBRASKA DEFAULTS


    #region Non Adviser Specific

    //******************************************************************
    public static Int16 GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        // Looks up a student's internal building number by StuRefNum in the given year's Students
        // table. It returns 0 when no student matches, and only the first matching row is read.
        Int16 dbBuildingNum = 0;
        string mdl_stu = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        DataTable stu = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.DbBuildingNumber " +
                                                                        "FROM " + mdl_stu + " s " +
                                                                        "WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';", myConnection);
        if (stu.Rows.Count > 0)
        {
            dbBuildingNum = Convert.ToInt16(stu.Rows[0]["DbBuildingNumber"]);
        }           //if (stu.Rows.Count > 0)

        return dbBuildingNum;
    }           //public static Int16 GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string year)



    //*******************************************************************************
    public static string GetEndOfYearDayNumberForBuilding(Int32 db_bldgNum, string yearXXYY)
    {
        // Convenience overload that builds its own connection from the default connection string.
        return GetEndOfYearDayNumberForBuilding(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), db_bldgNum, yearXXYY);
    }           //public static string GetEndOfYearDayNumberForBuilding(Int32 db_bldgNum, string year)

    //*******************************************************************************
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, Int32 db_bldgNum, string yearXXYY)
    {
        // Reads YearCapture from the first row of the building's SysInfo_SchoolData table for that
        // year. It returns an empty string when the table has no rows. The query has no ORDER BY,
        // so "first" is whatever row the server returns first.
        string mdl_sysinfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        DataTable sb = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT " +
                "s.LineNumber,  s.YearCapture " +
                " FROM " + mdl_sysinfo + " s;", myConnection);

        string end_of_year_day_num = "";
        if (sb.Rows.Count > 0)
        {
            end_of_year_day_num = Convert.ToString(sb.Rows[0]["YearCapture"]);
        }               //if (sb.Rows.Count > 0)

        return end_of_year_day_num;
    }               //public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, Int32 db_bldgNum, string year)

    //*******************************************************************************
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string day_date = "";
        // Scans every row without stopping, so when a day number appears more than once the last
        // match's DayDate is returned. For example, two rows with DayNumber "5" return the second
        // row's date. An empty string means no match.
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num 
                && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                day_date = dt_days.Rows[i]["DayDate"].ToString();
            }               //if (dt_days.Rows[i]["DayNumber"].ToString() == day_num  && dt_days.Rows[i]["DayNumber"] != null)
        }
        return day_date;
    }               //public static string GetDateFromDayNumber(string day_num, DataTable dt_days)


    #endregion Non Adviser Specific


    #endregion NEBRASKA DEFAULTS
    #endregion STATE SPECIFIC DEFAULTS

    #region DETAILS REPORTING
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The resource type, JSON sent and time stamp columns show only at the "Detail" level.
        // "Summary" and any other value hide them.
        e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
    }           //protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)

    //***************************************************************************************
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        Int16 intSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Print needs the DataSet stored by a version 3 delete. If it is missing or has no tables,
        // an alert is shown instead.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            string js_string = "<script language='javascript'>alert('" +
                "No data found to print" + "'); </script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", js_string, false);
            return;
        }           //if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)

        string fileNamePrefix = "ADVISER_Delete_Course_";

        // The detail level picks the output: a detail PDF, a summary PDF, or a JSON file. Any
        // other value, including an unset preference, produces an alert. The first building's
        // license name heads the PDFs.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, intSchoolYear, fileNamePrefix + "Detail_Report");
        }           //if (ralvobexReportingPreference == "Detail")
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, intSchoolYear, fileNamePrefix + "Summary_Report");
        }           //else if (ralvobexReportingPreference == "Summary")
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            Reporting.CreateDetailJSONFile(ds_pdfData, Session, intSchoolYear, fileNamePrefix);
        }           //else if (ralvobexReportingPreference == "OnlyJSON")
        else
        {
            string js_string = "<script language='javascript'>alert('" +
                "Please set the detail level on the RalvoBex Settings page before attempting to print this report." + "'); </script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", js_string, false);
        }           //else ...
    }           //protected void btn_summary_print_Click(object sender, EventArgs e)

    #endregion DETAILS REPORTING
}           //public partial class NE_ADVISER_Delete_Course : System.Web.UI.Page
