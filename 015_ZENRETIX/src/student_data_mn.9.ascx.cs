/*
 * Handles two per-student lists shown in RadListView controls: special education history and
 * responsibility records. For each list, the code can add a row with default values, edit a row
 * using drop-downs filled from lookup tables, save only when the row's UpdateDate text still
 * matches the database, and delete a row. Most changes run one SQL statement through
 * TelmeLio.DataAccess keyed by pStuRefNum and then reload the list so the view matches the
 * database. Edit mode works in two steps: a command or PreRender calls the RowEditing method to
 * fill each drop-down and select the value held in a hidden text box, and the SelectedIndexChanged
 * handlers copy a new choice back into that box. The school year comes from the session value
 * schoolSpecsYear, turned into a four-digit span string or a spring year as each query needs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Saves an edited history row only if its UpdateDate still matches the database, then reloads
    /// the list. On a mismatch nothing is written and this row's index is kept in
    /// hdn_concurrency_enrollment.
    /// </summary>
    protected void rlv_special_ed_history_RowUpdating(RadListViewEditableItem row)
    {
        string pTableName = "SpecialEdHistory";
        long pIndex = row.DataItemIndex;

        // The value stays -1 unless the save below hits a conflict, in which case the else branch
        // replaces it with this row's DataItemIndex.
        hdn_concurrency_enrollment.Value = "-1";
        string historyId = ((Label)row.FindControl("lbl_SequenceID")).Text;                
       
        // A filled date is reformatted for MySQL and single-quoted. An empty box becomes the bare
        // SQL literal NULL, so the UPDATE clears the column instead of storing an empty string;
        // the end date below follows the same rule.
        string beginDate = ((TextBox)row.FindControl("txt_special_ed_begin_date")).Text;
        if (beginDate != "")
        {
            beginDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(beginDate);
            beginDate = "'" + MySqlHelper.EscapeString(beginDate) + "'";
        }
        else
        {
            beginDate = "NULL";
        }

        string endDate = ((TextBox)row.FindControl("txt_special_ed_end_date")).Text;
        if (endDate != "")
        {
            endDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(endDate);
            endDate = "'" + MySqlHelper.EscapeString(endDate) + "'";
        }
        else
        {
            endDate = "NULL";
        }

        // These values come from the edit template's drop-downs, which RowEditing bound and
        // preselected; each is escaped when placed in the UPDATE.
        string serviceHours = ((TextBox)row.FindControl("txt_service_hours")).Text;
        string primaryDisability = ((DropDownList)row.FindControl("ddl_primary_disability")).SelectedValue;
        string evaluationStatus = ((DropDownList)row.FindControl("ddl_evaluation_status")).SelectedValue;
        string instructionalSetting = ((DropDownList)row.FindControl("ddl_instructional_setting")).SelectedValue;
        string servingSchool = ((DropDownList)row.FindControl("ddl_serving_school")).SelectedValue;

        // An empty serving school means the drop-down had no items to select. The method returns
        // before any database read or write, so the row stays in edit mode and nothing is saved.
        if (servingSchool == "")
        {
            ScriptManager.RegisterClientScriptBlock(update_panel_special_ed_history, this.GetType(), "concurrencyScript", "<script language='javascript'>alert('Please update your Schools using Ralsavio > RalvoBex > Start Year in the Tables tab prior to editing your special education history records.  Otherwise the Serving School drop down list does not get populated and your special education history record will be invalid.'); </script>", false);
            return; 
        }

        string placingLEA = ((DropDownList)row.FindControl("ddl_placing_local_education_agency")).SelectedValue;
        
        // The edit template holds the UpdateDate text as it was when the row was loaded. The
        // stored value is fetched with the same DATE_FORMAT pattern, so equal strings mean no save
        // has happened since. The lookup reads Rows[0], so it expects the row to still exist.
        string updateDate = ((TextBox)row.FindControl("txt_special_ed_history_update_date")).Text;        
        DataTable updateTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + pTableName + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = '" + MySqlHelper.EscapeString(historyId) + "';");
        DataRow dRow = updateTable.Rows[0];
        string currentUpdateDate = dRow["UpdateDate"].ToString();
                
        if (updateDate == currentUpdateDate)
        {
            // UpdateDate=Now() changes the stored stamp, so any other user still holding the old
            // text fails the comparison on their own save.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + pTableName + " SET SpecialEdBeginDate = " + beginDate + " , SpecialEdEndDate = " + endDate + " , SchoolId = '" + MySqlHelper.EscapeString(servingSchool) + "' , PlacingLocalEducationAgency = '" + MySqlHelper.EscapeString(placingLEA) + "' , PrimaryDisability = '" + MySqlHelper.EscapeString(primaryDisability) + "' , InstructionalSetting = '" + MySqlHelper.EscapeString(instructionalSetting) + "' , EvaluationStatus = '" + MySqlHelper.EscapeString(evaluationStatus) + "' , ServiceHours = '" + MySqlHelper.EscapeString(serviceHours) + "' , UpdateDate=Now() WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = '" + MySqlHelper.EscapeString(historyId) + "';");

            // The session start year becomes a two-digit span string; for 2023 this gives 23 and
            // 24, formatted as "2324". The delete and add methods use the same formula.
            int pLastSubmissionYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string pLastSubmissionYear_SQL = String.Format("{0:00}{1:00}", pLastSubmissionYear % 100, (pLastSubmissionYear + 1) % 100);
            // The RalvoBex event is only logged for students that count for this school year, and
            // only after the UPDATE has run. A conflicting edit is therefore never logged.
            if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, pLastSubmissionYear_SQL))
            {
                MySqlConnection m_Connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string pUser = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;
                string pStateAbbr = Lic_Specs.CurrentBuildingSpecs().lic_State;
                // pStuRefNum is mapped to a state reporting id for this year span before the event
                // is logged with edit-specific text.
                string pStateId = DalmeVia.Utilities.GetStateIdFromRefNum(m_Connection, pStuRefNum.ToString(), pLastSubmissionYear_SQL, pStateAbbr);

                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(m_Connection, "UPDATE", "SSEPA", true, pStateId, pStuRefNum, pUser, pLastSubmissionYear_SQL, "Student Data - Edit Special Ed History: ");
            }          
        }
        else
        {
            // The conflict path reloads the list so the user sees the other save's values and the
            // newer UpdateDate. It then returns before the shared reload below.
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_enrollment.Value = pIndex.ToString();
            LoadSpecialEdHistory();

            return;
        }

        LoadSpecialEdHistory();
    }
    /// <summary>
    /// Runs before render on each request. If the list still has an item in edit mode, RowEditing
    /// fills and preselects that item's drop-downs; only the first edit item is handled.
    /// </summary>
    protected void rlv_special_ed_history_PreRender(object sender, EventArgs e)
    {
        int currentSQLYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (rlv_special_ed_history.EditItems.Count > 0)
        {
            RadListViewEditableItem item = rlv_special_ed_history.EditItems[0] as RadListViewEditableItem;
            rlv_special_ed_history_RowEditing(item);            
        }
    }
    /// <summary>
    /// Deletes one history row for this student only, because the WHERE clause matches both
    /// StuRefNum and AutoSequenceID. The RalvoBex event is logged as an UPDATE with the "SSEPA" code,
    /// the same as for an edit.
    /// </summary>
    protected void rlv_special_ed_history_RowDelete(RadListViewDataItem row)
    {
        string pTableName = "SpecialEdHistory";
        string historyId = ((Label)row.FindControl("lbl_SequenceID")).Text;
        int rowCount = rlv_special_ed_history.Items.Count;

        string dQuery = "DELETE FROM " + pTableName + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = '" + MySqlHelper.EscapeString(historyId) + "';";

        // The event logging and the reload sit inside the try. An exception from either of them
        // also shows the delete-error alert, and the list is then not reloaded.
        try
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(dQuery);

            int pLastSubmissionYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string pLastSubmissionYear_SQL = String.Format("{0:00}{1:00}", pLastSubmissionYear % 100, (pLastSubmissionYear + 1) % 100);

            // Uses the same year span, state id lookup and event call as the edit, with
            // delete-specific text.
            if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, pLastSubmissionYear_SQL))
            {
                MySqlConnection m_Connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string pUser = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;
                DataTable dt = new DataTable();
                string pState = Lic_Specs.CurrentBuildingSpecs().lic_State;
                string stateReportingId = DalmeVia.Utilities.GetStateIdFromRefNum(m_Connection, pStuRefNum, pLastSubmissionYear_SQL, pState);
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(m_Connection, "UPDATE", "SSEPA", true, stateReportingId, pStuRefNum, pUser, pLastSubmissionYear_SQL, "Student Data - Delete Special Ed History: ");
            }

            LoadSpecialEdHistory();
        }
        catch
        {
            // The catch reads the last database error details from SolviVex.DataAccess_thread_safe
            // into locals and shows a generic alert; the exception object itself is not captured.
            int pErrorNumber = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string pErrorMessage = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string pStackTrace = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string pSource = SolviVex.DataAccess_thread_safe.DatabaseSource;
            int pLogLine = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;

            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "DeleteHistory", "<script language='javascript'>alert('There was an error while trying to delete this Special Ed History row.  Please see error log file.'); </script>", false);          
        }
    }
    /// <summary>
    /// Binds each drop-down in the edit template to its lookup table using the Value and Text
    /// columns, then selects the stored value read from the matching hidden text box. The stored
    /// value must be among the bound values, since a DropDownList rejects a SelectedValue it does
    /// not contain.
    /// </summary>
    protected void rlv_special_ed_history_RowEditing(RadListViewEditableItem row)
    {
        int currentSQLYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        TextBox txt_special_ed_begin_date = ((TextBox)row.FindControl("txt_special_ed_begin_date"));
        TextBox txt_special_ed_end_date = ((TextBox)row.FindControl("txt_special_ed_end_date"));
        TextBox txt_service_hours = ((TextBox)row.FindControl("txt_service_hours"));
        // Puts the cursor in the begin date box when the edit row renders.
        txt_special_ed_begin_date.Focus();

        DropDownList ddl_primary_disability = ((DropDownList)row.FindControl("ddl_primary_disability"));
        string pEditprimary_disability = ((TextBox)row.FindControl("txt_primary_disability")).Text;
        DataTable dt_primary_disability = NorleTro.Student.LoadPrimaryDisability_RalvoBex_MN();
        ddl_primary_disability.DataValueField = "Value";
        ddl_primary_disability.DataTextField = "Text";
        ddl_primary_disability.DataSource = dt_primary_disability;
        ddl_primary_disability.DataBind();
        ddl_primary_disability.SelectedValue = pEditprimary_disability;

        DropDownList ddl_instructional_setting = ((DropDownList)row.FindControl("ddl_instructional_setting"));
        string pEditspecial_instructional_setting = ((TextBox)row.FindControl("txt_instructional_setting")).Text;
        DataTable dt_special_instructional_setting_category = NorleTro.Student.LoadSpecialEdInstructionalSettings_RalvoBex_MN();
        ddl_instructional_setting.DataValueField = "Value";
        ddl_instructional_setting.DataTextField = "Text";
        ddl_instructional_setting.DataSource = dt_special_instructional_setting_category;
        ddl_instructional_setting.DataBind();
        ddl_instructional_setting.SelectedValue = pEditspecial_instructional_setting;

        DropDownList ddl_evaluation_status = ((DropDownList)row.FindControl("ddl_evaluation_status"));
        string pEdit_evaluation_status = ((TextBox)row.FindControl("txt_evaluation_status")).Text;
        DataTable dt_special_evaluation_status = NorleTro.Student.LoadSpecialEdEvaluationStatus_RalvoBex();
        ddl_evaluation_status.DataValueField = "Value";
        ddl_evaluation_status.DataTextField = "Text";
        ddl_evaluation_status.DataSource = dt_special_evaluation_status;
        ddl_evaluation_status.DataBind();
        ddl_evaluation_status.SelectedValue = pEdit_evaluation_status;

        DropDownList ddl_serving_school = ((DropDownList)row.FindControl("ddl_serving_school"));
        string pEdit_serving_school = ((TextBox)row.FindControl("txt_serving_school")).Text;
        // This is the list checked in the update: if it has no rows, nothing can be selected and
        // the save is refused with an alert.
        DataTable dt_serving_school = NorleTro.Student.LoadSpecialEdServingSchool_RalvoBex();

        ddl_serving_school.DataValueField = "Value";
        ddl_serving_school.DataTextField = "Text";
        ddl_serving_school.DataSource = dt_serving_school;
        ddl_serving_school.DataBind();
        ddl_serving_school.SelectedValue = pEdit_serving_school;

        DropDownList ddl_placing_local_education_agency = ((DropDownList)row.FindControl("ddl_placing_local_education_agency"));
        string pEdit_placing_local_education_agency = ((TextBox)row.FindControl("txt_placing_local_education_agency")).Text;
        DataTable dt_placing_local_education_agency = NorleTro.Student.LoadSpecialEdPlacingLEA_RalvoBex();

        ddl_placing_local_education_agency.DataValueField = "Value";
        ddl_placing_local_education_agency.DataTextField = "Text";
        ddl_placing_local_education_agency.DataSource = dt_placing_local_education_agency;
        ddl_placing_local_education_agency.DataBind();
        ddl_placing_local_education_agency.SelectedValue = pEdit_placing_local_education_agency;
    }
    protected void btn_add_special_ed_history_Click(object sender, EventArgs e)
    {
        AddStudentSpecialEducationHistoryData();
    }
    /// <summary>
    /// Inserts a new history row for this student and year, starting now with no end date. Only the
    /// primary disability is carried over from the student's latest row for the year; the other
    /// values are fixed defaults.
    /// </summary>
    protected void AddStudentSpecialEducationHistoryData()
    {
        string pTableName = "SpecialEdHistory";
        string pEnrollTableName = SqlTableDefinitions.GetAYearTablename("Students");
        MySqlConnection m_Connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        int currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string currentYear_SQL = String.Format("{0:00}{1:00}", currentYear % 100, (currentYear + 1) % 100);
        int pClientNumber = Lic_Specs.GetClientNumAsLong();

        // These are the defaults for the new row. Despite the prior names, only
        // priorPrimaryDisabilityType is replaced from an existing row.
        string priorSpecialEdStatus = "00";
        string priorSpecialEdIsoLocationCategory = "1";
        string priorPrimaryDisabilityType = "00";
        string priorServiceHours = "0";

        int schoolId = 0;

        // Reads this year's rows joined to the year's Students table, ordered by a year-first
        // begin-date string. The last row after that ordering is taken as the latest.
        DataTable dtPriorSpecialEdHistory = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID , h.SchoolId , h.PlacingLocalEducationAgency , DATE_FORMAT(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate , DATE_FORMAT(h.SpecialEdBeginDate, '%Y/%c/%e') AS SpecialEdBeginDateSort , DATE_FORMAT(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate , ServiceHours , DATE_FORMAT(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , h.PrimaryDisability , h.InstructionalSetting , h.EvaluationStatus" + ", s.BuildingNumber , s.DbBuildingNumber , s.Grade" + " FROM " + pTableName + " h" + " LEFT JOIN " + pEnrollTableName + " s " + " ON s.StuRefNum = h.StuRefNum " + " WHERE h.StuRefNum = " + pStuRefNum + " " + " AND h.YearAsOfFall=" + currentYear.ToString() + " ORDER BY SpecialEdBeginDateSort;");

        string pDbBuildingNumber = "";        

        // With no rows for the year, the disability stays at the default "00". A NULL column gives
        // an empty string from ToString, which becomes SQL null below.
        if (dtPriorSpecialEdHistory.Rows.Count != 0)
        {
            int prior_idx = dtPriorSpecialEdHistory.Rows.Count - 1;
            DataRow drPriorSpecialEdHistory = dtPriorSpecialEdHistory.Rows[prior_idx];
            priorPrimaryDisabilityType = drPriorSpecialEdHistory["PrimaryDisability"].ToString().Trim();
        }

        // The school id is resolved from the state reporting building, the building number in the
        // hidden original field, and the grade mapped through the year's school data together with
        // the kindergarten group.
        pDbBuildingNumber = ddl_state_reporting_building_number.SelectedValue;

        string buildingNumber = hdn_zenretix_building_number_original.Value;
        string grade = ddl_student_grade.SelectedValue;
        string kindergardenGroup = ddl_kindergarten_group.SelectedValue;

        DataTable pSchoolData = ralvobex_mn.LoadSchoolData(m_Connection, buildingNumber, currentYear_SQL);
        string pMarssGrade = GalmeNia.Common_thread_safe.GetMarssGradeFromGradeInfo(pSchoolData, grade, kindergardenGroup);

        schoolId = GalmeNia.Common_thread_safe.GetSchoolId_MN_Custom(pClientNumber, buildingNumber, pDbBuildingNumber, pMarssGrade, pSchoolData, m_Connection, currentYear_SQL);

        // Each value becomes either the bare literal null or a single-quoted string. Only the
        // disability can end up empty: a stored NULL or blank gives null, while "07" gives '07'.
        if (priorPrimaryDisabilityType == "")
        {
            priorPrimaryDisabilityType = "null";
        }
        else
        {
            priorPrimaryDisabilityType = "'" + priorPrimaryDisabilityType + "'";
        }

        if (priorSpecialEdStatus == "")
        {
            priorSpecialEdStatus = "null";
        }
        else
        {
            priorSpecialEdStatus = "'" + priorSpecialEdStatus + "'";
        }

        if (priorSpecialEdIsoLocationCategory == "")
        {
            priorSpecialEdIsoLocationCategory = "null";
        }
        else
        {
            priorSpecialEdIsoLocationCategory = "'" + priorSpecialEdIsoLocationCategory + "'";
        }

        if (priorServiceHours == "")
        {
            priorServiceHours = "null";
        }
        else
        {
            priorServiceHours = "'" + priorServiceHours + "'";
        }
                
        // Values map to columns by position. priorSpecialEdStatus fills InstructionalSetting,
        // priorSpecialEdIsoLocationCategory fills EvaluationStatus, PlacingLocalEducationAgency is
        // 0, and both SpecialEdBeginDate and UpdateDate take Now().
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + pTableName + " (StuRefNum, SpecialEdBeginDate, SpecialEdEndDate, PrimaryDisability , InstructionalSetting , EvaluationStatus , SchoolId , PlacingLocalEducationAgency , ServiceHours , YearAsOfFall, UpdateDate) VALUES (" + pStuRefNum + ", Now(), null, " + priorPrimaryDisabilityType + ", " + priorSpecialEdStatus + ", " + priorSpecialEdIsoLocationCategory + ", " + schoolId.ToString() + ", 0 , " + priorServiceHours + ", " + currentYear.ToString() + ", Now())");
        LoadSpecialEdHistory();
    }
    protected void btn_add_responsibility_record_Click(object sender, EventArgs e)
    {
        AddStudentResponsibilityData();
    }
    /// <summary>
    /// Inserts a responsibility row starting now with no end date. It records the reporting school
    /// id, the responsible school id found from the state reporting building, ResponsibleLeaId 0
    /// and the current user, then reloads the list.
    /// </summary>
    protected void AddStudentResponsibilityData()
    {
        string pTableName = SqlTableDefinitions.GetAYearTablename("responsibility_JointPowers_MN");
        string pEnrollTableName = SqlTableDefinitions.GetAYearTablename("Students");
        MySqlConnection m_Connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        int currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string currentYear_SQL = String.Format("{0:00}{1:00}", currentYear % 100, (currentYear + 1) % 100);

        DataTable dtPriorResponsibility = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT r.ReportingSchoolId , r.ResponsibleLeaId , r.ResponsibleSchoolId , Date_Format(r.BeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(r.EndDate, '%c/%e/%Y') AS EndDate" + " FROM " + pTableName + " r" + " LEFT JOIN " + pEnrollTableName + " s "  + " ON s.StuRefNum = r.StuRefNum " + " WHERE r.StuRefNum = " + pStuRefNum + ";");        
        string pDbBuildingNumber = "";

        pDbBuildingNumber = ddl_state_reporting_building_number.SelectedValue;
        string pUser = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;

        // Unlike the special-ed add, the building number comes from the visible building drop-down
        // rather than the hidden original value.
        string buildingNumber = ddl_zenretix_building_number.SelectedValue;
        string grade = ddl_student_grade.SelectedValue;
        string kindergardenGroup = ddl_kindergarten_group.SelectedValue;

        DataTable pSchoolData = ralvobex_mn.LoadSchoolData(m_Connection, buildingNumber, currentYear_SQL);
        string pMarssGrade = GalmeNia.Common_thread_safe.GetMarssGradeFromGradeInfo(pSchoolData, grade, kindergardenGroup);

        int pClientNumber = Lic_Specs.GetClientNumAsLong();
        int schoolId = GalmeNia.Common_thread_safe.GetSchoolId_MN_Custom(pClientNumber, buildingNumber, pDbBuildingNumber, pMarssGrade, pSchoolData, m_Connection, currentYear_SQL);

        int responsibleSchoolId = GalmeNia.Common_thread_safe.GetResponsibleSchoolId(pDbBuildingNumber, m_Connection, currentYear_SQL);

        int leaId = 0;
                
        // UpdateUsername is escaped and quoted because it is text; the numeric ids are written
        // unquoted.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + pTableName + " (StuRefNum , BeginDate , EndDate , ReportingSchoolId , ResponsibleLeaId , ResponsibleSchoolId , UpdateUsername , UpdateDate , CreationDate) VALUES (" + pStuRefNum + ", Now() , null , " + schoolId.ToString() + ", " + leaId.ToString() + ", " + responsibleSchoolId.ToString() + ", '" + MySqlHelper.EscapeString(pUser) + "' , Now() , Now())");

        LoadResponsibilityRecords();
    }
    /// <summary>
    /// Reloads the student's responsibility rows, newest AutoSequenceId first, with the responsible
    /// and reporting school names joined in from the static schools table.
    /// </summary>
    protected void LoadResponsibilityRecords()
    {
        string pTableName = SqlTableDefinitions.GetAYearTablename("responsibility_JointPowers_MN");
        string pSchoolTable = "static_RalvoBex_schools";
        // The schools table is keyed by spring year, so the session start year is moved one ahead;
        // 2023 becomes 2024. The LEFT JOINs keep a row even when its school has no entry for that
        // year, leaving the name empty.
        int pFallYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        DataTable dt_history = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT r.AutoSequenceID , r.ReportingSchoolId , r.ResponsibleLeaId , r.ResponsibleSchoolId , Date_Format(r.BeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(r.EndDate, '%c/%e/%Y') AS EndDate , DATE_FORMAT(r.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , s.NameOfInstitution AS ResponsibleSchoolName , s2.NameOfInstitution AS ReportingSchoolName" + " FROM " + pTableName + " r" + " LEFT JOIN " + pSchoolTable + " s " + " ON s.SchoolId = r.ResponsibleSchoolId " + " AND s.YearAsOfSpring = " + pFallYear.ToString() + "" + " LEFT JOIN " + pSchoolTable + " s2 " + " ON s2.SchoolId = r.ReportingSchoolId " + " AND s2.YearAsOfSpring = " + pFallYear.ToString() + " WHERE StuRefNum = " + pStuRefNum + " ORDER BY r.AutoSequenceId DESC;");

        // Binding, clearing EditIndexes and rebinding leaves every row in read mode. This is why
        // the Edit and Cancel commands can call this method to close any open edit.
        rlv_responsibility.DataSource = dt_history;
        rlv_responsibility.DataBind();
        rlv_responsibility.EditIndexes.Clear();
        rlv_responsibility.Rebind();

        // The header is highlighted with a colored span only when the student has at least one
        // row; otherwise its style is cleared.
        if (dt_history.Rows.Count > 0)
        {
            div_responsibility_header.InnerHtml = "<span style='background:#f2d671'>Responsibility</span>";
        }
        else
        {
            div_responsibility_header.Style.Clear();
            div_responsibility_header.InnerHtml = "Responsibility";
        }

        // When stateRpt_Privs is 2, the Edit and Delete buttons of each item are hidden. This runs
        // after the rebind, so it acts on the current items.
        if (stateRpt_Privs == 2)
        {
            foreach (RadListViewDataItem item in rlv_responsibility.Items)
            {

                Control btnEdit = (Control)(((Control)item).FindControl("btnEdit"));
                Control btnDelete = (Control)(((Control)item).FindControl("btnDelete"));

                btnEdit.Visible = false;
                btnDelete.Visible = false;
            }
        }

        // Refreshes the responsibility update panel so the changes show in a partial postback.
        update_panel_responsibility.Update();
    }
    /// <summary>
    /// Copies the new choice into the hidden text box of the same edit item. RowEditing selects the
    /// drop-down from that box, so without this copy the next PreRender rebinding would reset the
    /// drop-down to the value loaded from the database.
    /// </summary>
    protected void ddl_responsible_school_selectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_responsible_school = (DropDownList)sender;
        string selectedValue = ddl_responsible_school.SelectedValue;

        TextBox txtresponsible_school = (TextBox)((RadListViewEditableItem)ddl_responsible_school.NamingContainer).FindControl("txt_edit_responsible_school");
        txtresponsible_school.Text = selectedValue;
    }
    /// <summary>
    /// Uses the same pattern as the responsible school handler, for the reporting school and its
    /// own hidden text box.
    /// </summary>
    protected void ddl_reporting_school_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_reporting_school = (DropDownList)sender;
        string selectedValue = ddl_reporting_school.SelectedValue;

        TextBox txtreporting_school = (TextBox)((RadListViewEditableItem)ddl_reporting_school.NamingContainer).FindControl("txt_edit_reporting_school");
        txtreporting_school.Text = selectedValue;
    }

    /// <summary>
    /// Dispatches the list's commands by name; any other command name does nothing.
    /// </summary>
    protected void rlv_responsibility_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // Reloading first closes any other open edit, so at most one row is in edit mode when
            // this item is switched to it.
            LoadResponsibilityRecords();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_responsibility.Rebind();
            return; 
        }
                
        if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;
            rlv_responsibility_RowDelete(row);
            return;
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewEditableItem row = (RadListViewEditableItem)e.ListViewItem;
            rlv_responsibility_RowUpdating(row);                 
            return;
        }

        // Cancel only reloads, which drops the edit without saving.
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadResponsibilityRecords();                     
            return;
        }

    }

    /// <summary>
    /// Uses the same UpdateDate text check as the special-ed history edit. It also records who
    /// saved the row in UpdateUsername. No RalvoBex event is logged for responsibility changes.
    /// </summary>
    protected void rlv_responsibility_RowUpdating(RadListViewEditableItem row)
    {
        string pTableName = SqlTableDefinitions.GetAYearTablename("responsibility_JointPowers_MN");

        long pIndex = row.DataItemIndex;
        string historyId = ((Label)row.FindControl("lbl_SequenceID")).Text;

        string beginDate = ((TextBox)row.FindControl("txt_responsibility_begin_date")).Text;
        if (beginDate != "")
        {
            beginDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(beginDate);
            beginDate = "'" + MySqlHelper.EscapeString(beginDate) + "'";
        }
        else
        {
            beginDate = "NULL";
        }

        string endDate = ((TextBox)row.FindControl("txt_responsibility_end_date")).Text;
        if (endDate != "")
        {
            endDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(endDate);
            endDate = "'" + MySqlHelper.EscapeString(endDate) + "'";
        }
        else
        {
            endDate = "NULL";
        }

        // The stored stamp is read with the same DATE_FORMAT pattern as the list query, so an
        // unchanged row gives the identical string held in the edit template.
        string updateDate = ((TextBox)row.FindControl("txt_responsibility_update_date")).Text;
        DataTable updateTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + pTableName + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = '" + MySqlHelper.EscapeString(historyId) + "';");
        DataRow dRow = updateTable.Rows[0];
        string currentUpdateDate = dRow["UpdateDate"].ToString();
        string pUser = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;

        // The school ids come from the drop-downs that RowEditing filled and are written as
        // quoted, escaped strings.
        string responsibleSchool = ((DropDownList)row.FindControl("ddl_responsible_school")).SelectedValue;
        string reportingSchool = ((DropDownList)row.FindControl("ddl_reporting_school")).SelectedValue;
        
        if (updateDate == currentUpdateDate)
        {
            // NOW() changes the stamp, so a second user still holding the old text gets the
            // conflict alert instead of overwriting this save.
            TelmeLio.DataAccess.RunNonQueryTransaction(" UPDATE " + pTableName + "  SET ResponsibleSchoolId = '" + MySqlHelper.EscapeString(responsibleSchool) + "', ReportingSchoolId = '" + MySqlHelper.EscapeString(reportingSchool) + "', BeginDate = " + beginDate + " , EndDate = " + endDate + " , UpdateDate=NOW() , UpdateUsername = '" + MySqlHelper.EscapeString(pUser) + "'" + " WHERE StuRefNum = " + pStuRefNum + " " + " AND AutoSequenceID = '" + MySqlHelper.EscapeString(historyId) + "';");
        }
        else
        {
            // On a conflict the list is reloaded to show the current data, and the reload also
            // closes the edit.
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            LoadResponsibilityRecords();
            return;
        }

        LoadResponsibilityRecords();
    }
    /// <summary>
    /// As with the special-ed list, this rebinds the drop-downs of the first row in edit mode
    /// before each render.
    /// </summary>
    protected void rlv_responsibility_PreRender(object sender, EventArgs e)
    {
        int currentSQLYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (rlv_responsibility.EditItems.Count > 0)
        {
            RadListViewEditableItem item = rlv_responsibility.EditItems[0] as RadListViewEditableItem;
            rlv_responsibility_RowEditing(item);            
        }
    }
    /// <summary>
    /// Deletes one responsibility row of this student; unlike the special-ed delete, no RalvoBex
    /// event is logged. On any exception the list is not reloaded and the user gets an alert.
    /// </summary>
    protected void rlv_responsibility_RowDelete(RadListViewDataItem row)
    {
        string pTableName = SqlTableDefinitions.GetAYearTablename("responsibility_JointPowers_MN");
        string historyId = ((Label)row.FindControl("lbl_SequenceID")).Text;

        string dQuery = "DELETE FROM " + pTableName + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = '" + MySqlHelper.EscapeString(historyId) + "';";

        try
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(dQuery);

            LoadResponsibilityRecords();
        }
        catch
        {
            int pErrorNumber = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string pErrorMessage = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string pStackTrace = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string pSource = SolviVex.DataAccess_thread_safe.DatabaseSource;
            int pLogLine = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;

            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "DeleteHistory", "<script language='javascript'>alert('There was an error while trying to delete this Responsibility record.  Please see error log file.'); </script>", false);
        }
    }
    /// <summary>
    /// Fills the two school drop-downs of the edit row and selects the values from the hidden text
    /// boxes. The responsible list holds all schools for the spring year, while the reporting list
    /// holds only the schools of the LEA found from the session value currentSQLYear.
    /// </summary>
    protected void rlv_responsibility_RowEditing(RadListViewEditableItem row)
    {
        string current_school_year = HttpContext.Current.Session["currentSQLYear"].ToString();
        int currentSQLYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        TextBox txt_special_ed_begin_date = ((TextBox)row.FindControl("txt_responsibility_begin_date"));
        TextBox txt_special_ed_end_date = ((TextBox)row.FindControl("txt_responsibility_end_date"));  
        txt_special_ed_begin_date.Focus();

        string getEditResponsibleLea = ((TextBox)row.FindControl("txt_edit_responsible_lea")).Text;

        MySqlConnection m_Connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        DropDownList ddl_responsible_school = ((DropDownList)row.FindControl("ddl_responsible_school"));
        string pEditresponsible_school = ((TextBox)row.FindControl("txt_edit_responsible_school")).Text;

        // This is the spring year again, the start year plus one, as a short.
        short pFallYear = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
        DataTable dt_responsible_school = PrireTia.Common.LoadSchools_RalvoBex("ALL", pFallYear.ToString());
        // An empty list gets one placeholder row with value "0", so the drop-down is never empty.
        // The array lists the text before the value, so it relies on the table's column order.
        if (dt_responsible_school.Rows.Count == 0)
        {
            dt_responsible_school.Rows.Add(new object[] { "No data - update your LEAs and Schools using the Tables tab of Ralsavio - RalvoBex - Start Year", "0" });
        }
        ddl_responsible_school.DataValueField = "Value";
        ddl_responsible_school.DataTextField = "Text";
        ddl_responsible_school.DataSource = dt_responsible_school;
        ddl_responsible_school.DataBind();
        ddl_responsible_school.SelectedValue = pEditresponsible_school;

        // The LEA id limits the reporting school list below to that LEA's schools for the spring
        // year.
        int leaId = GalmeNia.Common_thread_safe.GetLeaId(m_Connection, current_school_year);

        DropDownList ddl_reporting_school = ((DropDownList)row.FindControl("ddl_reporting_school"));
        string pEditreporting_school = ((TextBox)row.FindControl("txt_edit_reporting_school")).Text;

        DataTable dt_reporting_school = PrireTia.Common.LoadSchools_RalvoBex(leaId.ToString(), pFallYear.ToString());
        if (dt_reporting_school.Rows.Count == 0)
        {
            dt_reporting_school.Rows.Add(new object[] { "No data - update your LEAs and Schools using the Tables tab of Ralsavio - RalvoBex - Start Year", "0" });
        }
        else
        {
            // A non-empty reporting list gets a "Not Specified" row with value "0" at the end, so
            // a stored 0 can still be selected.
            dt_reporting_school.Rows.Add(new object[] { "Not Specified", "0" });
        }
        ddl_reporting_school.DataValueField = "Value";
        ddl_reporting_school.DataTextField = "Text";
        ddl_reporting_school.DataSource = dt_reporting_school;
        ddl_reporting_school.DataBind();
        // The stored value must be in the list; the placeholder or Not Specified row covers a
        // stored 0.
        ddl_reporting_school.SelectedValue = pEditreporting_school;
    }
    protected void btn_add_program_history_Click(object sender, EventArgs e)
    {
        AddStudentProgramHistoryData();
    }
}
