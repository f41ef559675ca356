/*
 * Handles edit mode for three grids of course implementation settings and loads the code lists
 * that feed the page's dropdowns. The three grids cover assessments, site-based initiatives and
 * instructional approaches, and each follows the same cycle. RowEditing sets EditIndex, refreshes
 * its list and fills the row's ddl_implementation from LoadImplementationStatus. RowCancelingEdit
 * clears EditIndex, and RowUpdating replaces the course's stored row for that code before leaving
 * edit mode and refreshing the update panel. The Load methods read code tables, several filtered
 * by the session value schoolSpecsYear, and either return a DataTable or bind it straight into a
 * page dropdown.
 */
using System;
using System.Data;
using System.Web;
using Telerik.Web.UI;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using TelmeLio;

public partial class edit_course_data : System.Web.UI.Page
{
    /// <summary>
    /// Puts one assessment row into edit mode, fills its implementation dropdown with the status
    /// list and preselects the row's current status.
    /// </summary>
    protected void gv_assessment_implementations_RowEditing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e)
    {
        gv_assessment_implementations.EditIndex = e.NewEditIndex;

        // The refresh comes after EditIndex is set and before Rows is read, so the row fetched
        // below reflects the new edit index and its edit-mode controls.
        ShowCheckedItemsInAssessmentImplementationList();

        DataTable dt_implementation_status = LoadImplementationStatus();
        GridViewRow row = gv_assessment_implementations.Rows[gv_assessment_implementations.EditIndex];
        
        DropDownList ddl = (DropDownList)row.FindControl("ddl_implementation"); 
        string assessment_code = ((Label)row.FindControl("lbl_assessment_implementation")).Text;

        // Items show StatusName but carry StatusCode, so the value matched below and later saved
        // by RowUpdating is the code, not the text.
        ddl.DataSource = dt_implementation_status;
        ddl.DataTextField = "StatusName";
        ddl.DataValueField = "StatusCode";
        ddl.DataBind();

        // On a postback, ASP.NET throws if this value matches no bound item. The label text must
        // therefore be one of the status codes, and an empty label works only if the status list
        // has an item with an empty value.
        ddl.SelectedValue = assessment_code;        
    }

    protected void gv_assessment_implementations_RowCancelingEdit(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e)
    {
        // An EditIndex of -1 means no row is in edit mode; the refresh follows so the grid shows
        // every row read-only again.
        gv_assessment_implementations.EditIndex = -1;

        ShowCheckedItemsInAssessmentImplementationList();
    }

    /// <summary>
    /// Saves the chosen status for one assessment code by deleting the course's stored row and,
    /// unless the selection is empty, inserting a new one.
    /// </summary>
    protected void gv_assessment_implementations_RowUpdating(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e)
    {
        GridViewRow row = gv_assessment_implementations.Rows[e.RowIndex];
        int rowIndex = row.RowIndex;
        // Convert.ToInt16 turns a missing session value into 0 and throws on values outside the
        // short range; the year is then written into the SQL as a bare number.
        int _schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string _buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // Text values are passed through MySqlHelper.EscapeString because they are placed inside
        // quoted SQL literals; the building number is placed unquoted.
        string _courseNumber = MySqlHelper.EscapeString(pCourseNumber);
        // The key is read from lbl_assessment_code, which is a different label from the
        // lbl_assessment_implementation read when the row entered edit mode.
        string assessment_code = MySqlHelper.EscapeString(((Label)row.FindControl("lbl_assessment_code")).Text);
        string _implementation_code = ((DropDownList)row.FindControl("ddl_implementation")).SelectedValue;

        // An empty selection becomes the marker NULL, and any other value is escaped and quoted,
        // so a selection of 2 becomes '2' in the SQL text. A value that is literally NULL would
        // become 'NULL' with quotes, so it never matches the marker tested before the insert.
        if (_implementation_code != "")
        {
            _implementation_code = "'" + MySqlHelper.EscapeString(_implementation_code) + "'";
        }
        else if (_implementation_code == "")
        {
            _implementation_code = "NULL";
        }

        // Save to database
        string course_assessment_table = "CourseEarlyEducationAssessment_MN";

        // The delete runs first on course, year, building and assessment code, so after the
        // optional insert at most one row holds the status for that key. With the NULL marker, the
        // delete alone clears the status.
        string _strDeleteSql = "DELETE FROM " + course_assessment_table + " WHERE CourseNum='" + _courseNumber + "' AND YearAsOfFall=" + _schoolyear.ToString() + " AND BuildingNumber=" + _buildingNumber + " AND AssessmentCode='" + assessment_code + "';";

        // The delete and insert are two separate calls, so a failure of the insert leaves the old
        // row already removed.
        DataAccess.RunNonQueryTransaction(_strDeleteSql);

        if (_implementation_code != "NULL")
        {
            string _strInsertSql = "INSERT INTO " + course_assessment_table + " SET ImplementationCode = " + _implementation_code + " , CourseNum='" + _courseNumber + "', YearAsOfFall=" + _schoolyear.ToString() + ", BuildingNumber=" + _buildingNumber + ", AssessmentCode='" + assessment_code + "';";

            DataAccess.RunNonQueryTransaction(_strInsertSql);
        }

        // Edit mode ends only after both statements have run, and the refresh then shows the saved
        // status.
        gv_assessment_implementations.EditIndex = -1;
        ShowCheckedItemsInAssessmentImplementationList();

        // The explicit Update makes the update panel around these grids render its new content in
        // the partial postback.
        update_panel_state_specific_course_mccc.Update();

    }

    protected void gv_site_based_initiatives_implementations_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // DataItem is null for header and footer rows; casting null with this cast yields null
        // rather than throwing.
        DataRowView rowView = (DataRowView)e.Row.DataItem;
    }
    /// <summary>
    /// Runs the same edit-mode cycle as the assessment grid, for site-based initiatives.
    /// </summary>
    protected void gv_site_based_initiatives_implementations_RowEditing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e)
    {
        gv_site_based_initiatives_implementations.EditIndex = e.NewEditIndex;

        ShowCheckedItemsInSiteBasedInitiativesImplementationList();

        DataTable dt_implementation_status = LoadImplementationStatus();
        GridViewRow row = gv_site_based_initiatives_implementations.Rows[gv_site_based_initiatives_implementations.EditIndex];

        DropDownList ddl = (DropDownList)row.FindControl("ddl_implementation");
        // The current status comes from lbl_site_based_initiatives_implementation, while saving
        // keys on lbl_site_based_initiatives_code.
        string initiatives_code = ((Label)row.FindControl("lbl_site_based_initiatives_implementation")).Text;

        ddl.DataSource = dt_implementation_status;
        ddl.DataTextField = "StatusName";
        ddl.DataValueField = "StatusCode";
        ddl.DataBind();

        // As in the assessment grid, the label must hold a code present among the bound status
        // items.
        ddl.SelectedValue = initiatives_code;
    }

    protected void gv_site_based_initiatives_implementations_RowCancelingEdit(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e)
    {
        // Clears edit mode for the site-based initiatives grid only; the other two grids keep
        // their own EditIndex.
        gv_site_based_initiatives_implementations.EditIndex = -1;

        ShowCheckedItemsInSiteBasedInitiativesImplementationList();
    }

    /// <summary>
    /// Uses the same delete-then-optional-insert save as the assessment grid, but against the
    /// site-based initiatives table and keyed on SiteBasedInitiativesCode.
    /// </summary>
    protected void gv_site_based_initiatives_implementations_RowUpdating(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e)
    {
        GridViewRow row = gv_site_based_initiatives_implementations.Rows[e.RowIndex];
        int rowIndex = row.RowIndex;
        int _schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string _buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string _courseNumber = MySqlHelper.EscapeString(pCourseNumber);
        string site_based_initiatives_code = MySqlHelper.EscapeString(((Label)row.FindControl("lbl_site_based_initiatives_code")).Text);
        string _implementation_code = ((DropDownList)row.FindControl("ddl_implementation")).SelectedValue;

        // An empty selection maps to the NULL marker, which skips the insert, so choosing no
        // status removes the stored row.
        if (_implementation_code != "")
        {
            _implementation_code = "'" + MySqlHelper.EscapeString(_implementation_code) + "'";
        }
        else if (_implementation_code == "")
        {
            _implementation_code = "NULL";
        }

        // Save to database
        string course_site_based_initiatives_table = "CourseEarlyEducationSiteBasedInitiatives_MN";

        // The WHERE clause matches every column the insert sets except ImplementationCode, so
        // re-saving a code replaces its row instead of adding a second one.
        string _strDeleteSql = "DELETE FROM " + course_site_based_initiatives_table + " WHERE CourseNum='" + _courseNumber + "' AND YearAsOfFall=" + _schoolyear.ToString() + " AND BuildingNumber=" + _buildingNumber + " AND SiteBasedInitiativesCode='" + site_based_initiatives_code + "';";

        DataAccess.RunNonQueryTransaction(_strDeleteSql);

        if (_implementation_code != "NULL")
        {
            string _strInsertSql = "INSERT INTO " + course_site_based_initiatives_table + " SET ImplementationCode = " + _implementation_code + " , CourseNum='" + _courseNumber + "', YearAsOfFall=" + _schoolyear.ToString() + ", BuildingNumber=" + _buildingNumber + ", SiteBasedInitiativesCode='" + site_based_initiatives_code + "';";

            DataAccess.RunNonQueryTransaction(_strInsertSql);
        }

        gv_site_based_initiatives_implementations.EditIndex = -1;
        ShowCheckedItemsInSiteBasedInitiativesImplementationList();

        // The same update panel is refreshed here as in the other two grids.
        update_panel_state_specific_course_mccc.Update();

    }

    protected void gv_instructional_approach_implementations_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        DataRowView rowView = (DataRowView)e.Row.DataItem;
    }
    /// <summary>
    /// Runs the same edit-mode cycle for instructional approaches, reading the current status from
    /// lbl_instructional_approach_implementation.
    /// </summary>
    protected void gv_instructional_approach_implementations_RowEditing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e)
    {
        gv_instructional_approach_implementations.EditIndex = e.NewEditIndex;

        ShowCheckedItemsInInstructionalApproachImplementationList();

        DataTable dt_implementation_status = LoadImplementationStatus();
        GridViewRow row = gv_instructional_approach_implementations.Rows[gv_instructional_approach_implementations.EditIndex];

        DropDownList ddl = (DropDownList)row.FindControl("ddl_implementation");
        string instructional_code = ((Label)row.FindControl("lbl_instructional_approach_implementation")).Text;

        ddl.DataSource = dt_implementation_status;
        ddl.DataTextField = "StatusName";
        ddl.DataValueField = "StatusCode";
        ddl.DataBind();

        // The label's value must exist among the bound status codes, as in the other grids.
        ddl.SelectedValue = instructional_code;
    }

    protected void gv_instructional_approach_implementations_RowCancelingEdit(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e)
    {
        // Clears edit mode for the instructional approach grid only.
        gv_instructional_approach_implementations.EditIndex = -1;

        ShowCheckedItemsInInstructionalApproachImplementationList();
    }

    /// <summary>
    /// Saves one instructional approach status by deleting the stored row and re-inserting it
    /// unless the selection is empty, keyed on InstructionalApproachCode.
    /// </summary>
    protected void gv_instructional_approach_implementations_RowUpdating(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e)
    {
        GridViewRow row = gv_instructional_approach_implementations.Rows[e.RowIndex];
        int rowIndex = row.RowIndex;
        int _schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string _buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string _courseNumber = MySqlHelper.EscapeString(pCourseNumber);
        string instructional_approach_code = MySqlHelper.EscapeString(((Label)row.FindControl("lbl_instructional_approach_code")).Text);
        string _implementation_code = ((DropDownList)row.FindControl("ddl_implementation")).SelectedValue;

        if (_implementation_code != "")
        {
            _implementation_code = "'" + MySqlHelper.EscapeString(_implementation_code) + "'";
        }
        else if (_implementation_code == "")
        {
            _implementation_code = "NULL";
        }

        // Save to database
        string course_instructional_approach_table = "CourseEarlyEducationInstructionalApproach_MN";

        // The course, year, building and approach code identify the row; ImplementationCode is the
        // only value that changes between delete and insert.
        string _strDeleteSql = "DELETE FROM " + course_instructional_approach_table + " WHERE CourseNum='" + _courseNumber + "' AND YearAsOfFall=" + _schoolyear.ToString() + " AND BuildingNumber=" + _buildingNumber + " AND InstructionalApproachCode='" + instructional_approach_code + "';";

        DataAccess.RunNonQueryTransaction(_strDeleteSql);

        if (_implementation_code != "NULL")
        {
            string _strInsertSql = "INSERT INTO " + course_instructional_approach_table + " SET ImplementationCode = " + _implementation_code + " , CourseNum='" + _courseNumber + "', YearAsOfFall=" + _schoolyear.ToString() + ", BuildingNumber=" + _buildingNumber + ", InstructionalApproachCode='" + instructional_approach_code + "';";

            DataAccess.RunNonQueryTransaction(_strInsertSql);
        }

        // Edit mode is reset only after saving, so the refreshed grid shows the new status.
        gv_instructional_approach_implementations.EditIndex = -1;
        ShowCheckedItemsInInstructionalApproachImplementationList();

        update_panel_state_specific_course_mccc.Update();

    }

    /// <summary>
    /// Returns teacher roles ordered by RowOrder for the caller to bind; this method binds nothing
    /// itself.
    /// </summary>
    protected DataTable LoadTeacherRoles()
    {
        string _strSql = "SELECT RowOrder, RoleCode, RoleDescription FROM static_teacherroles_WI ORDER BY RowOrder;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);
        return dt;
    }

    /// <summary>
    /// Returns the delivery method codes that are valid for the session school year. A row is kept
    /// when its start year is null or not after that year, and its end year is null or not before
    /// it. A code that ended the year before is dropped, and one with no end year and an earlier
    /// start is kept.
    /// </summary>
    protected DataTable LoadDeliveryMethod_IA()
    {
        string table_course_delivery_method_codes = "static_CourseDeliveryMethodCodes_IA";
        int _schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string _strSql = "SELECT CourseCode, CourseDescription FROM " + table_course_delivery_method_codes + " "
            + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + _schoolyear.ToString() + ") "
            + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + _schoolyear.ToString() + ") "
            + " ORDER BY CourseCode;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);
        return dt;
    }

    /// <summary>
    /// Returns delivery model codes in code order, with no year filter.
    /// </summary>
    protected DataTable LoadDeliveryModel()
    {
        string table_course_delivery_model_codes = "static_CourseDeliveryModelCodes_NE";

        string _strSql = "SELECT CourseCode, CourseDescription FROM " + table_course_delivery_model_codes + " ORDER BY CourseCode;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);
        return dt;
    }

    /// <summary>
    /// Returns delivery modes sorted by description rather than by code, so the list reads
    /// alphabetically.
    /// </summary>
    protected DataTable LoadInstructionalDeliveryMode()
    {
        string table_course_instructional_delivery_mode_codes = "static_CourseSectionInstructionalDeliveryModes_MN";

        string _strSql = "SELECT DeliveryMode, DeliveryModeDescription FROM " + table_course_instructional_delivery_mode_codes + " ORDER BY DeliveryModeDescription;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);
        return dt;
    }

    /// <summary>
    /// Returns medium-of-instruction codes from one of two sources, chosen by the session school
    /// year.
    /// </summary>
    protected DataTable LoadMediumOfInstruction()
    {
        string table_course_medium_of_instruction_codes_wi = "static_CourseSectionInstructionMediumCodes_WI";
        string statusTablename = SqlTableDefinitions.GetAYearTablename("ralvobex_descriptors");
        short _schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string _strSql = "";

        // From school year 2026 on, codes come from the year-specific descriptor table, filtered
        // to MediumOfInstructionDescriptors. Its columns are aliased to MediumCode and
        // MediumDescription so callers bind the same field names whichever source is used.
        if (_schoolYear >= 2026) 
        {
            _strSql = "SELECT codeValue AS MediumCode, shortDescription AS MediumDescription " +
                " FROM " + statusTablename + 
                " WHERE objectName = 'MediumOfInstructionDescriptors' " +
                " ORDER BY shortDescription;"; 
        } else {
            // Before 2026 the fixed code table is read, sorted by description.
            _strSql = "SELECT MediumCode, MediumDescription FROM " + table_course_medium_of_instruction_codes_wi + " ORDER BY MediumDescription;";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);
        return dt;
    }

    protected DataTable LoadClassroomType()
    {
        string table_course_classroom_type_codes_wi = "static_classroomtype_wi";

        string _strSql = "SELECT ClassroomCode, ClassroomDescription FROM " + table_course_classroom_type_codes_wi + " ORDER BY ClassroomCode;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);
        return dt;
    }

    /// <summary>
    /// Returns dual enrollment credit codes for the given state, filtered by the session school
    /// year.
    /// </summary>
    protected DataTable LoadDualEnrollmentCredit(string state)
    {
        string table_course_dual_enroll_credit_codes_wi = "";
        // Only WI and NE choose a table; for any other state the table name stays empty and the
        // query has no table to read from.
        if (state == "WI")
        {
            table_course_dual_enroll_credit_codes_wi = "static_dualenrollmentcreditcodes_wi";
        }
        else if (state == "NE")
        {
            table_course_dual_enroll_credit_codes_wi = "static_dualenrollmentcreditcodes_ne";
        }

        int _schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The year filter keeps a code when its end year is null or not before the school year and
        // its start year is null or not after it, the same rule as the other year-filtered lists.
        string _strSql = "SELECT CreditCode, CreditDescription FROM " + table_course_dual_enroll_credit_codes_wi + " WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + _schoolyear.ToString() + ") AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + _schoolyear.ToString() + ") ORDER BY CreditCode;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);
        return dt;
    }

    /// <summary>
    /// Returns course origination codes valid for the session year, sorted by OriginationSortBy
    /// rather than by code.
    /// </summary>
    protected DataTable LoadOrigination()
    {
        string table_course_origination_ia = "static_CourseOrigination_IA";
        int _schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string _strSql = "SELECT OriginationCode, OriginationDescription FROM " + table_course_origination_ia + " "
            + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + _schoolyear.ToString() + ") "
            + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + _schoolyear.ToString() + ")"
            + "ORDER BY OriginationSortBy;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);
        return dt;
    }

    /// <summary>
    /// Binds accreditation program areas valid for the session year directly into
    /// ddl_accreditation_program_area, ordered by ProgramAreaSortBy.
    /// </summary>
    protected void LoadAccreditationProgramArea()
    {
        string table_accreditation_program_area_ia = "static_accreditationprogramarea_ia";

        int _schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string _strSql = "SELECT ProgramAreaCode, ProgramAreaDescription "
            + " FROM " + table_accreditation_program_area_ia + " "
            + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + _schoolyear.ToString() + ") "
            + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + _schoolyear.ToString() + ") "
            + " ORDER BY ProgramAreaSortBy;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);

        // The field names only need to be set before DataBind, which copies the rows into the
        // dropdown items; the description is shown and the code is the submitted value.
        ddl_accreditation_program_area.DataTextField = "ProgramAreaDescription";
        ddl_accreditation_program_area.DataValueField = "ProgramAreaCode";
        ddl_accreditation_program_area.DataSource = dt;
        ddl_accreditation_program_area.DataBind();
    }

    /// <summary>
    /// Binds embedded work-based learning codes valid for the session year into
    /// ddl_embedded_work_based_learning.
    /// </summary>
    protected void LoadEmbeddedWorkBasedLearning()
    {
        string table_course_embedded_work_based_learning_codes_ia = "static_embeddedWorkBasedLearning_IA";
        int _schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The display text joins code and description with a space, so code A with description
        // Internship shows as "A Internship", while the value stays just the code.
        string _strSql = "SELECT code , CONCAT(code, ' ', description) AS description "
            + " FROM " + table_course_embedded_work_based_learning_codes_ia + " "
            + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + _schoolyear.ToString() + ") "
            + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + _schoolyear.ToString() + ") "
            + "ORDER BY code;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);

        ddl_embedded_work_based_learning.DataTextField = "description";
        ddl_embedded_work_based_learning.DataValueField = "code";
        ddl_embedded_work_based_learning.DataSource = dt;
        ddl_embedded_work_based_learning.DataBind();
    }

    /// <summary>
    /// Binds course level codes into ddl_course_level in code order, with no year filter.
    /// </summary>
    protected void LoadCourseLevel()
    {
        string table_course_level_codes_mn = "static_CourseLevelCodes_MN";

        string _strSql = "SELECT CodeNumber, CourseLevelDescription FROM " + table_course_level_codes_mn + " ORDER BY CodeNumber;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);

        ddl_course_level.DataTextField = "CourseLevelDescription";
        ddl_course_level.DataValueField = "CodeNumber";
        ddl_course_level.DataSource = dt;
        ddl_course_level.DataBind();
    }

    /// <summary>
    /// Binds standard-addressed codes into ddl_standard_addressed in code order.
    /// </summary>
    protected void LoadStandardAddressed()
    {
        string table_course_standard_addressed_codes_mn = "static_StandardAddressedCodes_MN";

        string _strSql = "SELECT CodeNumber, StandardAddressedDescription FROM " + table_course_standard_addressed_codes_mn + " ORDER BY CodeNumber;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);

        ddl_standard_addressed.DataTextField = "StandardAddressedDescription";
        ddl_standard_addressed.DataValueField = "CodeNumber";
        ddl_standard_addressed.DataSource = dt;
        ddl_standard_addressed.DataBind();
    }

    /// <summary>
    /// Binds technical skill assessments into ddl_perkins_tsa, showing the test name and submitting
    /// TSA_Num.
    /// </summary>
    protected void LoadPerkinsTSA()
    {
        string table_course_technical_skill_assessments_mn = "static_PerkinsTechnicalSkillsAssessments";
        string table_static_testcodes = "Static_TestCodes";
        // The LEFT JOIN keeps assessments that have no matching test, showing them as "Not
        // applicable". Rows are ordered by TSA_ID even though TSA_Num is the submitted value.
        string _strSql = "SELECT tsa.TSA_Num, tsa.TestID, (CASE WHEN tc.TestName IS NULL THEN 'Not applicable' ELSE tc.TestName END) AS TestName FROM " + table_course_technical_skill_assessments_mn + " tsa "
            + "LEFT JOIN " + table_static_testcodes + " tc ON tc.TestID = tsa.TestID "
            + "ORDER BY tsa.TSA_ID;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);

        ddl_perkins_tsa.DataTextField = "TestName";
        ddl_perkins_tsa.DataValueField = "TSA_Num";
        ddl_perkins_tsa.DataSource = dt;
        ddl_perkins_tsa.DataBind();
    }

    /// <summary>
    /// Binds course record types into ddl_record_type in record type order.
    /// </summary>
    protected void LoadRecordTypes()
    {
        string table_course_record_type_codes_mn = "static_CourseRecordTypeCodes_MN";

        string _strSql = "SELECT RecordType, RecordDescription FROM " + table_course_record_type_codes_mn + " ORDER BY RecordType;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);

        ddl_record_type.DataTextField = "RecordDescription";
        ddl_record_type.DataValueField = "RecordType";
        ddl_record_type.DataSource = dt;
        ddl_record_type.DataBind();
    }

    /// <summary>
    /// Binds equivalency codes into ddl_equivalency in code order.
    /// </summary>
    protected void LoadEquivalency()
    {
        string table_course_equivalency_codes_wi = "static_equivalencycodes_wi";

        string _strSql = "SELECT EquivalencyCode, EquivalencyDescription FROM " + table_course_equivalency_codes_wi + " ORDER BY EquivalencyCode;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);

        ddl_equivalency.DataTextField = "EquivalencyDescription";
        ddl_equivalency.DataValueField = "EquivalencyCode";
        ddl_equivalency.DataSource = dt;
        ddl_equivalency.DataBind();
    }

    /// <summary>
    /// Returns ISO language codes and names, aliased to languageCode and languageDescription, for
    /// the caller to bind.
    /// </summary>
    protected DataTable LoadSectionInstructionLanguage_WI()
    {
        string table_language_codes_wi = "static_languages_iso";

        // DISTINCT collapses rows that repeat the same code and name pair, so each language
        // appears once in the list.
        string _strSql = "SELECT DISTINCT LanguageCodeISO AS languageCode , LanguageNameISO as languageDescription FROM " + table_language_codes_wi + " " +
            " ORDER BY LanguageNameISO;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);
        return dt;
    }

    /// <summary>
    /// Binds world language codes into ddl_world_language in code order.
    /// </summary>
    protected void LoadWorldLanguage()
    {
        string table_course_world_language_codes_wi = "static_worldlanguagecodes_wi";

        string _strSql = "SELECT LanguageCode, LanguageDescription FROM " + table_course_world_language_codes_wi + " ORDER BY LanguageCode;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);

        ddl_world_language.DataTextField = "LanguageDescription";
        ddl_world_language.DataValueField = "LanguageCode";
        ddl_world_language.DataSource = dt;
        ddl_world_language.DataBind();
    }
    /// <summary>
    /// Binds alternative education program codes into ddl_alternative_education_program in code
    /// order.
    /// </summary>
    protected void LoadAlternativeEducationProgram()
    {
        string table_course_alt_ed_program_codes_wi = "static_alternativeeducationprogramcodes_wi";

        string _strSql = "SELECT AlternativeCode, AlternativeDescription FROM " + table_course_alt_ed_program_codes_wi + " ORDER BY AlternativeCode;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);

        ddl_alternative_education_program.DataTextField = "AlternativeDescription";
        ddl_alternative_education_program.DataValueField = "AlternativeCode";
        ddl_alternative_education_program.DataSource = dt;
        ddl_alternative_education_program.DataBind();
    }

    /// <summary>
    /// Shows the course's star assignment code in txt_star_assignment_code. Before the lookup, it
    /// adds a star code row with code 000000 and the current time for every course in the course
    /// table that has none. That insert uses a RIGHT JOIN to find such courses and fills the
    /// columns by position.
    /// </summary>
    protected void LoadStarAssignment()
    {
        string table_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string table_starcodes = SqlTableDefinitions.GetYearAndBuildingNumTablename("StarCodes");
        string table_starassignmentcodes = SqlTableDefinitions.GetAYearTablename("Static_StarAssignmentCodes");
        string _courseNumber = MySqlHelper.EscapeString(pCourseNumber);

        //Initialize the records in the Star Code table so every course has a row before the lookup.
        DataAccess.RunNonQueryTransaction("INSERT INTO " + table_starcodes + " SELECT crs.CourseNum,'000000',NOW() FROM " + table_starcodes + " sc RIGHT JOIN " + table_courses + " crs ON crs.CourseNum=sc.CourseNum WHERE sc.CourseNum IS NULL;");

        // LPAD pads the stored assignment code to six characters with leading zeros, so 123
        // becomes 000123 and matches the six-character AssignCode. Codes with no match show "Code
        // not defined". Blank course names sort as ZZZZZZ, after real names, and updDate formats
        // the time as month/day/year with 12-hour AM/PM time.
        string _strSql = "SELECT ac.CourseNum, ac.AssignCode, c.CourseName, (CASE WHEN c.CourseName IS NULL OR c.CourseName='' THEN 'ZZZZZZ' ELSE c.CourseName END) AS CourseSort, (CASE WHEN dc.AssignmentCodeDescription IS NULL THEN 'Code not defined' ELSE dc.AssignmentCodeDescription END) AS AssignCodeDesc, Date_Format(ac.UpdateDate, '%c/%e/%Y %r') AS updDate FROM " + table_starcodes + " ac LEFT JOIN " + table_courses + " c ON c.CourseNum = ac.CourseNum LEFT JOIN " + table_starassignmentcodes + " dc ON ac.AssignCode = LPAD(dc.AssignmentCode,6,'0') WHERE ac.CourseNum = '" + _courseNumber + "';";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(_strSql);

        // Rows[0] needs a result row; the insert above ensures one exists when pCourseNumber is in
        // the course table, and only AssignCode is used from it.
        txt_star_assignment_code.Text = dt.Rows[0]["AssignCode"].ToString();
    }

}
