/*
 * Manages three parts of a student data user control: the neglected-or-delinquent services rows,
 * the program-history edit form, and the crisis-event rows. All of them are keyed by the
 * class-level pStuRefNum and the school year in Session["schoolSpecsYear"]. Each edit path reads
 * values from Telerik RadListView item templates and writes them with SQL text built by
 * concatenation through DataAccess. It then calls a Load method to rebind the list so the page
 * reflects stored data. Updates compare the row's UpdateDate, formatted as text, with the value
 * the page rendered, and a mismatch shows a browser alert instead of writing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

using MySql.Data;
using MySql.Data.MySqlClient;

using Ionic.Zip;


using TelmeLio;
using PrireTia;
using GalmeNia;
using SolviVex;
using CustomSqlFunctions;
using NorleTro;
using DalmeVia;
using PrinoTec;


public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Saves an edited service row. It first checks that nobody changed the row since it was
    /// rendered. It then updates the service code and, for students flagged by
    /// IsInterestingRalvoBexStudent, logs a real-time RalvoBex event. It rebinds the list on both
    /// the success and conflict paths.
    /// </summary>
    protected void rlv_neglected_or_delinquent_services_RowUpdating(RadListViewEditableItem row)
    {
        string tblName = "neglected_or_delinquent_services";
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the four-character school-year key from the two-digit ends of this year and the
        // next. For example, 2024 gives "24" and "25", so "2425", and 2099 gives "9900" because
        // (2099 + 1) % 100 is 0.
        string all_schoolYears_txt = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        int index = row.DataItemIndex;
        Label lblSequenceID = (Label)row.FindControl("lbl_SequenceID");
        string continuing_service_activation_data = "" + ((TextBox)row.FindControl("txt_program_begin_date")).Text + "";
        if (continuing_service_activation_data != "")
        {
            continuing_service_activation_data = Common_thread_safe.ReformatDateForMySQL(continuing_service_activation_data);
            continuing_service_activation_data = "'" + continuing_service_activation_data + "'";
        }
        else
        {
            continuing_service_activation_data = "NULL";
        }

        // Holds the row's UpdateDate as it was rendered into the edit template, using the same
        // DATE_FORMAT pattern as the query below.
        string nod_service_update_date = ((TextBox)row.FindControl("txt_nod_service_update_date")).Text;

        string ServiceCode = "" + ((DropDownList)row.FindControl("ddl_service")).Text + "";

        // Reads the current stamp in the same text format, for example 3/7/2024 14:05:09 PM, since
        // %T is 24-hour time and %p is appended. If the row no longer exists, Rows[0] throws
        // instead of reaching the conflict branch.
        string actual_update_date = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tblName + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + lblSequenceID.Text + ";").Rows[0]["UpdateDate"].ToString();

        CurrentUserSettings CurrentUserSettingsObj = (CurrentUserSettings)Session["currUserObject"];

        // Plain string equality, so any difference in the formatted stamp counts as a concurrent
        // edit.
        if (nod_service_update_date == actual_update_date)
        {
            // Only ServiceCode, UpdateDate and UpdateUsername change. Writing NOW() gives the row
            // a new stamp, so any other page still holding the old text fails the check above.
            DataAccess.RunNonQueryTransaction(" UPDATE " + tblName + "  SET ServiceCode = '" + MySqlHelper.EscapeString(ServiceCode) + "' , UpdateDate=NOW() , UpdateUsername = '" + CurrentUserSettingsObj.UserName + "'  WHERE StuRefNum = " + pStuRefNum + "  AND AutoSequenceID = " + lblSequenceID.Text + ";");

            // The external event is sent only after the local UPDATE has run, and only for
            // students this check flags for the school-year key.
            if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, all_schoolYears_txt) == true)
            {

                MySql.Data.MySqlClient.MySqlConnection SqlLiteCon = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

                DataTable dtPageSections = new DataTable();

                string StateReporting_State = Lic_Specs.CurrentBuildingSpecs().lic_State;

                // The event's primary key is the state identifier looked up for this student, year
                // key and the licensed building's state, not the local reference number.
                string state_id = Utilities.GetStateIdFromRefNum(SqlLiteCon, pStuRefNum, all_schoolYears_txt, StateReporting_State);

                // Sends an UPDATE event with the listed arguments; the Section text names the
                // screen area the change came from.
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(SqlLiteCon,
                        "UPDATE", // String Command
                        "SPA", // String RalvoBexAPIVersion
                        true, // Boolean IsStudent
                        state_id, // String PrimaryKey
                        pStuRefNum, // String pStuRefNum
                        CurrentUserSettingsObj.UserName, // String CurrentUserName
                        all_schoolYears_txt, // String schoolYear_digits4char
                        "Student Data - Edit Program History: "); // String Section

            }

        }
        else
        {
            // Conflict path. It alerts the user, rebinds so the row shows current data, and
            // returns before the write and the event call.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            LoadNeglectedOrDelinquentServices();
            return;
        }



        // Rebinding after a successful save also drops the row out of edit mode in the redisplayed
        // list.
        LoadNeglectedOrDelinquentServices();


    }

    /// <summary>
    /// Runs before rendering. If a row is in edit mode, it passes the first edit item to RowEditing
    /// so that row's service dropdown is filled.
    /// </summary>
    protected void rlv_neglected_or_delinquent_services_PreRender(object sender, EventArgs e)
    {

        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (rlv_neglected_or_delinquent_services.EditItems.Count > 0)
        {
            var item = rlv_neglected_or_delinquent_services.EditItems[0] as RadListViewEditableItem;

            // Only EditItems[0] is prepared; any further edit items keep their dropdowns unfilled.
            rlv_neglected_or_delinquent_services_RowEditing(item);
        }

        foreach (RadListViewDataItem item in rlv_neglected_or_delinquent_services.Items)
        {
            if (!item.IsInEditMode)
            {

                var txt_service_code = ((TextBox)item.FindControl("txt_service_code")).Text;


            }
            else
            {
                var txt_service = ((TextBox)item.FindControl("txt_service")).Text;
            }
        }
    }

    /// <summary>
    /// Fills the edit row's service dropdown from the program-services lookup and preselects the
    /// code held in the row's txt_service textbox.
    /// </summary>
    protected void rlv_neglected_or_delinquent_services_RowEditing(RadListViewEditableItem row)
    {
        var currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
       

        DropDownList DropDownListObj;

        DropDownListObj = (DropDownList)row.FindControl("ddl_service");

        string pServiceCode = ((TextBox)row.FindControl("txt_service")).Text;

        DataTable dtResults = NorleTro.Student.LoadNeglectedOrDelinquentProgramServices_MN();


        DropDownListObj.DataValueField = "Value";
        DropDownListObj.DataTextField = "Text";
        DropDownListObj.DataSource = dtResults;
        DropDownListObj.DataBind();

        // The stored code must be one of the bound values. If the list is non-empty and the value
        // is missing, DropDownList throws ArgumentOutOfRangeException.
        DropDownListObj.SelectedValue = pServiceCode;

    }


    /// <summary>
    /// Deletes one service row, logs a RalvoBex event for flagged students, and rebinds. If the
    /// database call throws, it shows an alert instead.
    /// </summary>
    protected void rlv_neglected_or_delinquent_services_RowDelete(RadListViewDataItem row)
    {
        string tblName = "neglected_or_delinquent_services";
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string all_schoolYears_txt = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        string lblSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;

        int count = rlv_neglected_or_delinquent_services.Items.Count;

        // Targets the row by student and AutoSequenceID, the identifier shown in the row's
        // lbl_SequenceID label.
        string Query = "DELETE FROM " + tblName + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + lblSequenceID + ";";

        string pServiceCode = ((TextBox)row.FindControl("txt_service_code")).Text;

        // A second statement in the same batch. It also narrows by YearAsOfFall and by the escaped
        // service code from the display template, and both statements go to the database in one
        // call.
        Query = Query + " DELETE FROM " + tblName + " WHERE AutoSequenceID = " + lblSequenceID + " AND StuRefNum = " + pStuRefNum + " AND YearAsOfFall = " + schoolYear + " AND ServiceCode = '" + MySqlHelper.EscapeString(pServiceCode) + "' ; ";


        try
        {
            // Both DELETE statements are sent together through RunNonQueryTransaction.
            DataAccess.RunNonQueryTransaction(Query);


            // Same event flow as in RowUpdating, with a Section text that marks it as a deletion.
            if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, all_schoolYears_txt) == true)
            {
                CurrentUserSettings CurrentUserSettingsObj = (CurrentUserSettings)Session["currUserObject"];

                MySql.Data.MySqlClient.MySqlConnection SqlLiteCon = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

                DataTable dtPageSections = new DataTable();

                string StateReporting_State = Lic_Specs.CurrentBuildingSpecs().lic_State;

                string state_id = Utilities.GetStateIdFromRefNum(SqlLiteCon, pStuRefNum, all_schoolYears_txt, StateReporting_State);

                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(SqlLiteCon,
                        "UPDATE", // String Command
                        "SPA", // String RalvoBexAPIVersion
                        true, // Boolean IsStudent
                        state_id, // String PrimaryKey
                        pStuRefNum, // String pStuRefNum
                        CurrentUserSettingsObj.UserName, // String CurrentUserName
                        all_schoolYears_txt, // String schoolYear_digits4char
                        "Student Data - Delete Neglected or Delinquent Service from Program History Record: "); // String Section

            }

            // The list is rebound only on success. After an error, the row stays displayed as it
            // was.
            LoadNeglectedOrDelinquentServices();

        }
        catch
        {

            // On failure, the error details are read from DataAccess_thread_safe and the user gets
            // a fixed alert that points to the error log.
            var error_DatabaseErrorCode = DataAccess_thread_safe.DatabaseErrorCode;
            var error_DatabaseErrorNumber = DataAccess_thread_safe.DatabaseErrorNumber;
            var error_DatabaseErrorMessage = DataAccess_thread_safe.DatabaseErrorMessage;
            var error_DatabaseStackTrace = DataAccess_thread_safe.DatabaseStackTrace;
            var error_DatabaseSource = DataAccess_thread_safe.DatabaseSource;

            ScriptManager.RegisterClientScriptBlock(this,
                                            typeof(Page),
                                            "DeleteHistory",
                                            "<script language='javascript'>alert('There was an error while trying to delete this Services row.  Please see error log file.'); </script>",
                                            false);
        }


    }

    /// <summary>
    /// Reloads the services list on request without changing any data.
    /// </summary>
    protected void btn_neglected_or_delinquent_services_click(object sender, EventArgs e)
    {

        LoadNeglectedOrDelinquentServices();
    }

    protected void btn_ok_neglected_or_delinquent_services_Click(object sender, EventArgs e)
    {
        SetNeglectedOrDelinquentServicesText();

    }

    protected void SetNeglectedOrDelinquentServicesText()
    {

    }

    /// <summary>
    /// Returns the Description of the first status end code row matching status_end_code, or an
    /// empty string when no row matches.
    /// </summary>
    protected string GetStatusEndCodeDescription(String status_end_code)
    {
        String objResults = "";

        var tableName = "static_marss_status_end_codes";

        // status_end_code is placed into the SQL text without quotes, so the comparison is written
        // as a bare value.
        DataTable dtResults = DataAccess.RunSqlQuerywithDataTable("SELECT Code as value, CAST(CONCAT(Code,' - ',Title) AS CHAR) AS text, Description FROM " + tableName + " WHERE Code=" + status_end_code + ";");

        if (dtResults.Rows.Count > 0)
        {
            objResults = dtResults.Rows[0]["Description"].ToString();
        }

        return objResults;
    }

    /// <summary>
    /// Prepares the program-history edit row. It fills each lookup dropdown and preselects the
    /// value stored in the row's hidden textbox of the same suffix. It then does the same for the
    /// biliteracy, language-assessment and grade controls. Finally it reloads the services list.
    /// </summary>
    protected void rlv_program_history_RowEditing(RadListViewEditableItem row)
    {
        var currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // This connection is passed only to the descriptor loader used for school years 2026 and
        // later.
        var con = new MySqlConnection(DataAccess.ConnectionString());

       

        TextBox txt_program_begin_date = (TextBox)row.FindControl("txt_program_begin_date");


        TextBox txt_program_end_date = (TextBox)row.FindControl("txt_program_end_date");

        // Puts the cursor on the begin date when the edit row renders.
        txt_program_begin_date.Focus();

        DropDownList DropDownListObj;

        DropDownListObj = (DropDownList)row.FindControl("ddl_program");
        string pProgramCode = ((TextBox)row.FindControl("txt_edit_program")).Text;

        // For each dropdown below, the pattern is the same: bind a Value/Text table, then set
        // SelectedValue from the textbox. A stored value absent from a non-empty list throws,
        // except where a try block catches it.
        DataTable dtResults = NorleTro.Student.LoadProgramCodesMN_RalvoBex();

        DropDownListObj.DataValueField = "Value";
        DropDownListObj.DataTextField = "Text";
        DropDownListObj.DataSource = dtResults;
        DropDownListObj.DataBind();

        DropDownListObj.SelectedValue = pProgramCode;

        DropDownList ddl_school_info;

        ddl_school_info = (DropDownList)row.FindControl("ddl_school_info");
        string pSchoolInfo = ((TextBox)row.FindControl("txt_school_info")).Text;

        // The school list depends on the current SQL year from session, unlike the other lookups.
        dtResults = PrireTia.Common.LoadStaticSchools(currentSQLYear);

        ddl_school_info.DataValueField = "Value";
        ddl_school_info.DataTextField = "Text";
        ddl_school_info.DataSource = dtResults;
        ddl_school_info.DataBind();

        ddl_school_info.SelectedValue = pSchoolInfo;

        DropDownList DropDownListObj2;

        DropDownListObj2 = (DropDownList)row.FindControl("ddl_economic_indicator");
        string pEconomicIndicator = ((TextBox)row.FindControl("txt_economic_indicator")).Text;

        dtResults = NorleTro.Student.LoadEconomicIndicator_MN();

        DropDownListObj2.DataValueField = "Value";
        DropDownListObj2.DataTextField = "Text";
        DropDownListObj2.DataSource = dtResults;
        DropDownListObj2.DataBind();

        DropDownListObj2.SelectedValue = pEconomicIndicator;

        //LOAD(OR UPDATE) STATIC DROPDOWNS
        DropDownList ddl_gifted_talented_participation;

        ddl_gifted_talented_participation = (DropDownList)row.FindControl("ddl_gifted_talented_participation");
        string pGiftedTalentedParticipation = ((TextBox)row.FindControl("txt_gifted_talented_participation")).Text;

        dtResults = NorleTro.Student.LoadProgramGiftedTalentedParticipationMN_RalvoBex();

        ddl_gifted_talented_participation.DataValueField = "Value";
        ddl_gifted_talented_participation.DataTextField = "Text";
        ddl_gifted_talented_participation.DataSource = dtResults;
        ddl_gifted_talented_participation.DataBind();

        ddl_gifted_talented_participation.SelectedValue = pGiftedTalentedParticipation;

        DropDownList ddl_preschool_screener;

        ddl_preschool_screener = (DropDownList)row.FindControl("ddl_preschool_screener");
        string pPreschoolScreener = ((TextBox)row.FindControl("txt_preschool_screener")).Text;

        dtResults = NorleTro.Student.LoadProgramPreschoolScreenerMN_RalvoBex();

        ddl_preschool_screener.DataValueField = "Value";
        ddl_preschool_screener.DataTextField = "Text";
        ddl_preschool_screener.DataSource = dtResults;
        ddl_preschool_screener.DataBind();

        ddl_preschool_screener.SelectedValue = pPreschoolScreener;

        DropDownList ddl_preschool_screening_exit_status;

        ddl_preschool_screening_exit_status = (DropDownList)row.FindControl("ddl_preschool_screening_exit_status");
        string pPreschoolScreeningExitStatus = ((TextBox)row.FindControl("txt_preschool_screening_exit_status")).Text;

        dtResults = NorleTro.Student.LoadProgramPreschoolScreeningExitStatusMN_RalvoBex();

        ddl_preschool_screening_exit_status.DataValueField = "Value";
        ddl_preschool_screening_exit_status.DataTextField = "Text";
        ddl_preschool_screening_exit_status.DataSource = dtResults;
        ddl_preschool_screening_exit_status.DataBind();

        ddl_preschool_screening_exit_status.SelectedValue = pPreschoolScreeningExitStatus;

        DropDownList dropdownlist_primaryNightTimeResidence;

        dropdownlist_primaryNightTimeResidence = (DropDownList)row.FindControl("ddl_primary_night_time_residence");
        string pPrimaryNightTimeResidence = ((TextBox)row.FindControl("txt_primary_night_time_residence")).Text;

        dtResults = NorleTro.Student.LoadProgramHomelessPrimaryNightTimeResidenceMN_RalvoBex();

        dropdownlist_primaryNightTimeResidence.DataValueField = "Value";
        dropdownlist_primaryNightTimeResidence.DataTextField = "Text";
        dropdownlist_primaryNightTimeResidence.DataSource = dtResults;
        dropdownlist_primaryNightTimeResidence.DataBind();

        dropdownlist_primaryNightTimeResidence.SelectedValue = pPrimaryNightTimeResidence;

        DropDownList ddl_saap_program;
        ddl_saap_program = (DropDownList)row.FindControl("ddl_saap_program");
        string pSaapProgram = ((TextBox)row.FindControl("txt_saap_program")).Text;
        dtResults = NorleTro.Student.LoadSaapProgramMN_RalvoBex();
        ddl_saap_program.DataValueField = "Value";
        ddl_saap_program.DataTextField = "Text";
        ddl_saap_program.DataSource = dtResults;
        ddl_saap_program.DataBind();
        ddl_saap_program.SelectedValue = pSaapProgram;

        // BEGIN: MNCenturyBilingualAsEL
        DropDownList ddl_language_instruction_program_service;
        ddl_language_instruction_program_service = (DropDownList)row.FindControl("ddl_language_instruction_program_service");
        string pLanguageInstructionProgramService = ((TextBox)row.FindControl("txt_language_instruction_program_service")).Text;
        // From school year 2026, the language-instruction options come from RalvoBex descriptors
        // keyed by codeValue. Earlier years use the local MN service table with Value/Text
        // columns.
        if (schoolYear >= 2026)
        {
            RenteRio.RalvoBexControls.LoadDescriptorDDL(ddl_language_instruction_program_service, "LanguageInstructionProgramServiceDescriptors", currentSQLYear, con, null, "shortDescription", "codeValue", "Not Specified");
        }
        else
        {
            dtResults = NorleTro.Student.LoadLanguageInstructionProgramServices_MN();

            ddl_language_instruction_program_service.DataValueField = "Value";
            ddl_language_instruction_program_service.DataTextField = "Text";
            ddl_language_instruction_program_service.DataSource = dtResults;
        }

        // This dropdown alone is guarded. If binding or selecting the stored value fails, the
        // catch falls back to an empty selection.
        try
        {
            ddl_language_instruction_program_service.DataBind();
            ddl_language_instruction_program_service.SelectedValue = pLanguageInstructionProgramService;
        }
        catch
        {
            ddl_language_instruction_program_service.SelectedValue = "";
        }
        // END: MNCenturyBilingualAsEL

        // BEGIN: MNCenturyBilingualAsEL
        Telerik.Web.UI.RadComboBox combocontrol_billiteracy_seal;
        TextBox txt_language_code;

        combocontrol_billiteracy_seal = (Telerik.Web.UI.RadComboBox)row.FindControl("wc_biliteracy_seal");
        txt_language_code = (TextBox)row.FindControl("txt_biliteracy_language_code");
        // The combo box lists biliteracy seal languages for MN, keyed by languageCode.
        dtResults = NorleTro.Student.LoadBiliteracySeals("MN");

        combocontrol_billiteracy_seal.DataValueField = "languageCode";
        combocontrol_billiteracy_seal.DataTextField = "languageDesc";
        combocontrol_billiteracy_seal.DataSource = dtResults;
        combocontrol_billiteracy_seal.DataBind();

        // The WLPMS and WLGMS program codes can carry several languages per history row. Those
        // languages are shown as checked items. Other programs select the single code in
        // txt_biliteracy_language_code.
        if (pProgramCode == "WLPMS" || pProgramCode == "WLGMS")
        {
            Label lbl_SequenceID = (Label)row.FindControl("lbl_SequenceID");
            // Finds the languages linked to this program-history row through its AutoSequenceID,
            // student and program code.
            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LanguageCode FROM WorldLanguage_Multilingual_Languages_MN WHERE ProgramHistoryAutoSequenceID = " + lbl_SequenceID.Text + " AND StuRefNum = " + pStuRefNum + " AND ProgramCode = '" + pProgramCode + "' ; ");

            if (dt2.Rows.Count > 0)
            {
                // Each combo item is checked only when its value appears among the linked
                // LanguageCode rows. If no rows are linked, the check states are left as binding
                // set them.
                foreach (RadComboBoxItem item in combocontrol_billiteracy_seal.Items)
                {
                    DataRow[] foundRows;
                    foundRows = dt2.Select("languageCode='" + item.Value + "'");

                    if (foundRows.Length == 0)
                        item.Checked = false;
                    else
                        item.Checked = true;
                }
            }
        }
        else
        {
            combocontrol_billiteracy_seal.SelectedValue = txt_language_code.Text;
        }
        // END: MNCenturyBilingualAsEL

        // BEGIN: MNCenturyBilingualAsEL
        Telerik.Web.UI.RadComboBox combocontrol_language_assessment;
        TextBox txt_language_assessment_code;

        combocontrol_language_assessment = (Telerik.Web.UI.RadComboBox)row.FindControl("wc_language_assessment");
        txt_language_assessment_code = (TextBox)row.FindControl("txt_language_assessment_code");
        dtResults = NorleTro.Student.LoadWorldLanguageAssessments("MN");

        combocontrol_language_assessment.DataValueField = "WorldLanguageAssessmentCode";
        combocontrol_language_assessment.DataTextField = "WorldLanguageAssessmentDescription";
        combocontrol_language_assessment.DataSource = dtResults;
        combocontrol_language_assessment.DataBind();
        // Preselects the assessment code stored in the row's hidden textbox.
        combocontrol_language_assessment.SelectedValue = txt_language_assessment_code.Text;
        // END: MNCenturyBilingualAsEL

        // BEGIN: MNCenturyBilingualAsEL
        DropDownList ddl_biliteracy_grade;
        TextBox txt_biliteracy_grade;

        ddl_biliteracy_grade = (DropDownList)row.FindControl("ddl_biliteracy_grade");
        txt_biliteracy_grade = (TextBox)row.FindControl("txt_biliteracy_grade");
        // Grade levels bind with GradeLevelDescription as the text and GradeLevel as the value, so
        // txt_biliteracy_grade must hold the GradeLevel form.
        dtResults = NorleTro.Student.LoadGradeLevels();

        ddl_biliteracy_grade.DataTextField = "GradeLevelDescription";
        ddl_biliteracy_grade.DataValueField = "GradeLevel";
        ddl_biliteracy_grade.DataSource = dtResults;
        ddl_biliteracy_grade.DataBind();

        ddl_biliteracy_grade.SelectedValue = txt_biliteracy_grade.Text;
        // END: MNCenturyBilingualAsEL

        DropDownList ddl_NOD_program;
        ddl_NOD_program = (DropDownList)row.FindControl("ddl_nod_program");
        string pProgram = ((TextBox)row.FindControl("txt_nod_program")).Text;

        dtResults = NorleTro.Student.LoadNeglectedOrDelinquentPrograms_MN();

        ddl_NOD_program.DataValueField = "Value";
        ddl_NOD_program.DataTextField = "Text";
        ddl_NOD_program.DataSource = dtResults;
        ddl_NOD_program.DataBind();

        ddl_NOD_program.SelectedValue = pProgram;

        DropDownList ddl_NOD_progress_level_ela;
        ddl_NOD_progress_level_ela = (DropDownList)row.FindControl("ddl_nod_progress_level_ela");
        string pProgressLevelELA = ((TextBox)row.FindControl("txt_nod_progress_level_ela")).Text;

        // ELA and math progress levels load the same lookup separately, so each dropdown gets its
        // own table.
        dtResults = NorleTro.Student.LoadNeglectedOrDelinquentProgramProgressLevel_MN();

        ddl_NOD_progress_level_ela.DataValueField = "Value";
        ddl_NOD_progress_level_ela.DataTextField = "Text";
        ddl_NOD_progress_level_ela.DataSource = dtResults;
        ddl_NOD_progress_level_ela.DataBind();

        ddl_NOD_progress_level_ela.SelectedValue = pProgressLevelELA;

        DropDownList ddl_NOD_progress_level_math;
        ddl_NOD_progress_level_math = (DropDownList)row.FindControl("ddl_nod_progress_level_math");
        string pProgressLevelMath = ((TextBox)row.FindControl("txt_nod_progress_level_math")).Text;

        dtResults = NorleTro.Student.LoadNeglectedOrDelinquentProgramProgressLevel_MN();

        ddl_NOD_progress_level_math.DataValueField = "Value";
        ddl_NOD_progress_level_math.DataTextField = "Text";
        ddl_NOD_progress_level_math.DataSource = dtResults;
        ddl_NOD_progress_level_math.DataBind();

        ddl_NOD_progress_level_math.SelectedValue = pProgressLevelMath;

        DropDownList ddl_NOD_program_outcome;
        ddl_NOD_program_outcome = (DropDownList)row.FindControl("ddl_nod_program_outcome");
        TextBox txt_programOutcome;
        txt_programOutcome = (TextBox)row.FindControl("txt_nod_program_outcome");
        string pNODProgramOutcome = txt_programOutcome.Text;

        dtResults = NorleTro.Student.LoadNeglectedOrDelinquentProgramOutcomes_MN();

        ddl_NOD_program_outcome.DataValueField = "Value";
        ddl_NOD_program_outcome.DataTextField = "Text";
        ddl_NOD_program_outcome.DataSource = dtResults;
        ddl_NOD_program_outcome.DataBind();

        ddl_NOD_program_outcome.SelectedValue = pNODProgramOutcome;

        DropDownList ddl_NOD_exiting_program_outcome;
        ddl_NOD_exiting_program_outcome = (DropDownList)row.FindControl("ddl_nod_exiting_program_outcome");
        TextBox txt_exitingProgramOutcome;
        txt_exitingProgramOutcome = (TextBox)row.FindControl("txt_nod_exiting_program_outcome");
        // The outcome variable is reused here, now holding the exiting-outcome code for the second
        // dropdown.
        pNODProgramOutcome = txt_exitingProgramOutcome.Text;

        dtResults = NorleTro.Student.LoadNeglectedOrDelinquentProgramOutcomes_MN();

        ddl_NOD_exiting_program_outcome.DataValueField = "Value";
        ddl_NOD_exiting_program_outcome.DataTextField = "Text";
        ddl_NOD_exiting_program_outcome.DataSource = dtResults;
        ddl_NOD_exiting_program_outcome.DataBind();

        ddl_NOD_exiting_program_outcome.SelectedValue = pNODProgramOutcome;

        // Reloads the services list each time the program-history edit row is prepared.
        LoadNeglectedOrDelinquentServices();

    }

    /// <summary>
    /// Maps a race/ethnicity smallint column to a checkbox value. Only 2 gives true, so 0, 1 and
    /// any other number all give false. Any other field name calls PromptProgrammer and returns
    /// false.
    /// </summary>
    protected Boolean Convert_SQLTo_MN_Boolean(System.Data.DataRow dr_students, String raceFieldName)
    {

        // assumes dr column is smallint
        // 0 is "in question"
        // 1 is False
        // 2 is True

        if (raceFieldName == "EthnicityHispanic" ||
            raceFieldName == "EthnicityIndian" ||
            raceFieldName == "EthnicityAsian" ||
            raceFieldName == "EthnicityBlack" ||
            raceFieldName == "EthnicityPacificIslander" ||
            raceFieldName == "EthnicityWhite")
        {
            // For example, a stored 2 returns true, while 0 (in question) returns false just like
            // 1.
            switch (Convert.ToInt16(dr_students[raceFieldName]))
            {
                case 0:
                    return false;
                case 1:
                    return false;
                case 2:
                    return true;
                default:
                    return false;
            }
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return false;
        }

    }

    /// <summary>
    /// Reverse of the mapping above for the six ethnicity fields. An unchecked box becomes 1 and a
    /// checked box becomes 2, so saving never writes 0 for these fields. An unknown field name
    /// prompts the programmer and returns 0.
    /// </summary>
    protected Int16 Convert_MN_Boolean_To_SQL(Boolean checkBoxValue, String raceFieldName)
    {

        // assumes dr column is smallint
        // 0 is "in question"
        // 1 is False
        // 2 is True

        if (raceFieldName == "EthnicityHispanic" ||
            raceFieldName == "EthnicityIndian" ||
            raceFieldName == "EthnicityAsian" ||
            raceFieldName == "EthnicityBlack" ||
            raceFieldName == "EthnicityPacificIslander" ||
            raceFieldName == "EthnicityWhite")
        {

            if (checkBoxValue == false)
            {
                return 1;
            }
            else if (checkBoxValue == true)
            {
                return 2;
            }
            else
            {
                return 0;
            }

        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return 0;
        }
    }

    #region CRISIS_EVENTS

    // ADD crisis event BUTTON
    protected void btn_add_crisis_event_Click(object sender, EventArgs e)
    {
        // Adds a crisis-event row straight away, with no input from the page.
        AddStudentCrisisEventsData();
    }

    /// <summary>
    /// Inserts a crisis-event row for the current student and school year with event code 'NS',
    /// IsDisplaced false and the current time as UpdateDate. It then rebinds the crisis list.
    /// </summary>
    protected void AddStudentCrisisEventsData()
    {

        String tblName = "CrisisEvents";

        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string crisis = "NS";
        if (crisis == "") { crisis = "null"; } else { crisis = "'" + crisis + "'"; }

        Boolean isDisplaced = false;

        // The Boolean is concatenated as its .NET text, False, which MySQL reads as the FALSE
        // literal.
        DataAccess.RunNonQueryTransaction("INSERT INTO " + tblName + " (StuRefNum, EventCode, IsDisplaced, YearAsOfFall, UpdateDate) VALUES (" + pStuRefNum + ", " + crisis + ", " + isDisplaced + ", " + schoolYear + ", Now())");

        LoadCrisisEvents();
    }

    /// <summary>
    /// Loads the student's crisis events for the current school year into rlv_crisis_events. It
    /// highlights the section header when any exist, hides edit and delete buttons for privilege
    /// level 2, and refreshes the update panel.
    /// </summary>
    protected void LoadCrisisEvents()
    {

        String crisisTable = "static_crisis_event_types_MN";

        String tblName = "CrisisEvents";

        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The LEFT JOIN keeps events whose code has no type row for the same YearAsOfFall; their
        // EventDescription is null. The UpdateDate format matches the one RowUpdating compares
        // against.
        DataTable dtResults = DataAccess.RunSqlQuerywithDataTable("SELECT ce.AutoSequenceID , ce.EventCode , cet.EventDescription , ce.IsDisplaced , DATE_FORMAT(ce.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tblName + " ce LEFT JOIN " + crisisTable + " cet ON ce.EventCode = cet.EventCode AND ce.YearAsOfFall = cet.YearAsOfFall WHERE ce.StuRefNum = " + pStuRefNum + " AND ce.YearAsOfFall=" + schoolYear + " ORDER BY ce.AutoSequenceID ASC;");


        rlv_crisis_events.DataSource = dtResults;
        rlv_crisis_events.DataBind();
        // Clearing EditIndexes and rebinding leaves every row in display mode after each load,
        // including after Cancel and after saves.
        rlv_crisis_events.EditIndexes.Clear();
        rlv_crisis_events.Rebind();

        // The header gets a highlighted background only when at least one event exists. Otherwise
        // the style is cleared and plain text is shown.
        if (dtResults.Rows.Count > 0)
        {
            div_crisis_events_header.InnerHtml = "<span style='background:#f2d671'>Crisis</span>";
        }
        else
        {
            div_crisis_events_header.Style.Clear();
            div_crisis_events_header.InnerHtml = "Crisis";
        }


        //read privleges - read 2

        if (stateRpt_Privs == 2)
        {
            // At privilege level 2, each row's btnEdit and btnDelete controls are hidden, so the
            // list is read-only.
            foreach (RadListViewDataItem item in rlv_crisis_events.Items)
            {
                Control linkbtnEdit = item.FindControl("btnEdit");
                linkbtnEdit.Visible = false;

                Control linkbtnDelete = item.FindControl("btnDelete");
                linkbtnDelete.Visible = false; ;

            }
        }

        foreach (RadListViewDataItem item in rlv_crisis_events.Items)
        {
            if (!item.IsInEditMode)
            {



            }
            else
            {


            }
        }

        // Refreshes the crisis update panel so a partial postback shows the rebound list.
        update_panel_crisis_events.Update();

    }

    /// <summary>
    /// Routes RadListView commands by name to the crisis-event handlers.
    /// </summary>
    protected void rlv_crisis_events_ItemCommand(Object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // Reloading first clears any existing edit indexes. Setting Edit and rebinding then
            // leaves only the clicked item in edit mode.
            LoadCrisisEvents();

            e.ListViewItem.Edit = true;
            rlv_crisis_events.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem currentItem = (RadListViewDataItem)e.ListViewItem;
            rlv_crisis_events_RowDelete(currentItem);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewEditableItem currentItem = (RadListViewEditableItem)e.ListViewItem;

            rlv_crisis_events_RowUpdating(currentItem);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel just reloads, which discards edit mode without saving.
            LoadCrisisEvents();
        }
    }

    /// <summary>
    /// Saves the selected event code and displaced flag for one crisis row, using the same
    /// UpdateDate text check as the services update.
    /// </summary>
    protected void rlv_crisis_events_RowUpdating(RadListViewEditableItem row)
    {
        string tblName = "CrisisEvents";

        long index = row.DataItemIndex;

        // Reset to -1 before each attempt. It holds the row's DataItemIndex only when a conflict
        // is found below.
        hdn_concurrency_enrollment.Value = "-1";

        Label lblSequenceID = (Label)row.FindControl("lbl_SequenceID");

        Boolean isDisplaced = false;

        string eventCode = ((DropDownList)row.FindControl("ddl_crisis_event")).SelectedValue;

        isDisplaced = ((CheckBox)row.FindControl("cb_displaced")).Checked;

        string crisis_event_update_date = ((TextBox)row.FindControl("txt_crisis_event_update_date")).Text;

        // If the row has been deleted in the meantime, Rows[0] throws before the comparison.
        string actual_update_date = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tblName + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + lblSequenceID.Text + ";").Rows[0]["UpdateDate"].ToString();

        if (crisis_event_update_date == actual_update_date)
        {
            // The event code is escaped, and the Boolean is written as True or False. NOW() renews
            // the stamp so stale copies fail the check.
            DataAccess.RunNonQueryTransaction("UPDATE " + tblName + " SET EventCode = '" + MySqlHelper.EscapeString(eventCode) + "' , IsDisplaced = " + isDisplaced + ", UpdateDate=Now() WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + lblSequenceID.Text + ";");

        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            // Records which item hit the conflict in the hidden field before the list is reloaded.
            hdn_concurrency_enrollment.Value = index.ToString();
            LoadCrisisEvents();
            return;
        }

        LoadCrisisEvents();
    }

    /// <summary>
    /// Before rendering, passes the first crisis item in edit mode to rlv_crisis_events_RowEditing.
    /// </summary>
    protected void rlv_crisis_events_PreRender(object sender, EventArgs e)
    {

        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (rlv_crisis_events.EditItems.Count > 0)
        {
            var item = rlv_crisis_events.EditItems[0] as RadListViewEditableItem;

            rlv_crisis_events_RowEditing(item);
        }

        foreach (RadListViewDataItem item in rlv_crisis_events.Items)
        {
            if (!item.IsInEditMode)
            {



            }
            else
            {


            }
        }
    }
    #endregion
}
