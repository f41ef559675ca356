/*
 * Drives two Telerik list views on a student data user control: a program-history list and a
 * neglected-or-delinquent services list. Before rendering, the program-history handler shows only
 * the fields that belong to each row's program code, both for rows being read and for the row
 * being edited. Deleting a program-history row runs its SQL, may log a student event, and then
 * reloads the list. The services list is reloaded after each add, edit start, delete-free cancel
 * and similar command, and every reload clears edit mode and hides row buttons for privilege level
 * 2. All queries are keyed on the control's pStuRefNum and on year values read from session state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Runs before the program-history list renders, so visibility set here is what the browser
    /// gets, after any edit-mode changes made during the postback's event handlers. Each header
    /// label and its value control are shown only when the row's program code matches exactly,
    /// using case-sensitive equality.
    /// </summary>
    protected void rlv_program_history_PreRender(object sender, EventArgs e)
    {
        short currentSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The editable row is prepared first, through rlv_program_history_RowEditing, and only
        // then do the visibility rules below run over every row, including that one.
        if (rlv_program_history.EditItems.Count > 0)
        {
            // Only the first edit item is passed on, so at most one row is prepared per request
            // even if the list reports several.
            var item = rlv_program_history.EditItems[0] as RadListViewEditableItem;
            rlv_program_history_RowEditing(item);
        }
        {
            // The inner braces only open a block. The loop visits every item and branches on edit
            // mode, because display rows and the edit row use different control IDs.
            foreach (RadListViewItem row in rlv_program_history.Items)
            {

                // Display rows use IDs such as lbl_Head_economic_indicator, while the edit row
                // uses lbl_Head_Edit_economic_indicator and input controls instead of labels.
                if (row.IsInEditMode == false)
                {
                    // FindControl returns null when an ID is missing from the item template.
                    // Casting null succeeds, so the following .Text or .Visible access throws a
                    // NullReferenceException. Every ID looked up here must therefore exist in the
                    // display template.
                    String programCode = ((TextBox)row.FindControl("txt_program")).Text;

                    Label lbl_head_preschool_screener = (Label)row.FindControl("lbl_Head_preschool_screener");
                    Label lbl_preschool_screener = (Label)row.FindControl("lbl_preschool_screener");
                    // For example, a row with program code "ECScreen" shows both screener labels,
                    // while "ecscreen" or any other code hides them.
                    lbl_head_preschool_screener.Visible = (programCode == "ECScreen");
                    lbl_preschool_screener.Visible = (programCode == "ECScreen");

                    Label lbl_head_preschool_screening_exit_status = (Label)row.FindControl("lbl_Head_preschool_screening_exit_status");
                    Label lbl_preschool_screening_exit_status = (Label)row.FindControl("lbl_preschool_screening_exit_status");
                    lbl_head_preschool_screening_exit_status.Visible = (programCode == "ECScreen");
                    lbl_preschool_screening_exit_status.Visible = (programCode == "ECScreen");

                    Label lbl_head_economic_indicator = (Label)row.FindControl("lbl_Head_economic_indicator");
                    Label lbl_economic_indicator = (Label)row.FindControl("lbl_economic_indicator");
                    lbl_head_economic_indicator.Visible = (programCode == "EconomicInd");
                    lbl_economic_indicator.Visible = (programCode == "EconomicInd");

                    Label lbl_head_gifted_talented_participation = (Label)row.FindControl("lbl_Head_gifted_talented_participation");
                    Label lbl_gifted_talented_participation = (Label)row.FindControl("lbl_gifted_talented_participation");
                    lbl_head_gifted_talented_participation.Visible = (programCode == "GT");
                    lbl_gifted_talented_participation.Visible = (programCode == "GT");

                    // The "Homeless" code controls two pairs here: the unaccompanied youth
                    // checkbox and the night-time residence label.
                    Label lbl_head_unaccompanied_youth = (Label)row.FindControl("lbl_Head_unaccompanied_youth");
                    CheckBox cb_head_unaccompanied_youth = (CheckBox)row.FindControl("cb_Head_unaccompanied_youth");
                    lbl_head_unaccompanied_youth.Visible = (programCode == "Homeless");
                    cb_head_unaccompanied_youth.Visible = (programCode == "Homeless");

                    Label lbl_head_primary_night_time_residence = (Label)row.FindControl("lbl_Head_primary_night_time_residence");
                    Label lbl_primary_night_time_residence = (Label)row.FindControl("lbl_primary_night_time_residence");
                    lbl_head_primary_night_time_residence.Visible = (programCode == "Homeless");
                    lbl_primary_night_time_residence.Visible = (programCode == "Homeless");

                    // The "SAAP" code controls four pairs: program, independent study, concurrent
                    // and credits.
                    Label lbl_head_saap_program = (Label)row.FindControl("lbl_Head_saap_program");
                    Label lbl_saap_program = (Label)row.FindControl("lbl_saap_program");
                    lbl_head_saap_program.Visible = (programCode == "SAAP");
                    lbl_saap_program.Visible = (programCode == "SAAP");
                    CheckBox cb_head_independent_study = (CheckBox)row.FindControl("cb_Head_independent_study");
                    Label lbl_head_independent_study = (Label)row.FindControl("lbl_Head_independent_study");
                    cb_head_independent_study.Visible = (programCode == "SAAP");
                    lbl_head_independent_study.Visible = (programCode == "SAAP");
                    CheckBox cb_head_concurrent = (CheckBox)row.FindControl("cb_Head_concurrent");
                    Label lbl_head_concurrent = (Label)row.FindControl("lbl_Head_concurrent");
                    cb_head_concurrent.Visible = (programCode == "SAAP");
                    lbl_head_concurrent.Visible = (programCode == "SAAP");
                    Label lbl_head_credits = (Label)row.FindControl("lbl_Head_credits");
                    Label lbl_credits = (Label)row.FindControl("lbl_credits");
                    lbl_head_credits.Visible = (programCode == "SAAP");
                    lbl_credits.Visible = (programCode == "SAAP");

                    Label lbl_head_english_learner_participant = (Label)row.FindControl("lbl_Head_english_learner_participant");
                    CheckBox cb_head_english_learner_participant = (CheckBox)row.FindControl("cb_Head_english_learner_participant");
                    lbl_head_english_learner_participant.Visible = (programCode == "SLIPA");
                    cb_head_english_learner_participant.Visible = (programCode == "SLIPA");

                    Label lbl_head_language_instruction_program_service = (Label)row.FindControl("lbl_Head_language_instruction_program_service");
                    Label lbl_language_instruction_program_service = (Label)row.FindControl("lbl_language_instruction_program_service");
                    lbl_head_language_instruction_program_service.Visible = (programCode == "SLIPA");
                    lbl_language_instruction_program_service.Visible = (programCode == "SLIPA");

                    // The "21C" code shows both the attendance days pair and the attendance hours
                    // pair.
                    Label lbl_head_attendance_days = (Label)row.FindControl("lbl_Head_attendance_days");
                    Label lbl_attendance_days = (Label)row.FindControl("lbl_attendance_days");
                    lbl_head_attendance_days.Visible = (programCode == "21C");
                    lbl_attendance_days.Visible = (programCode == "21C");

                    Label lbl_head_attendance_hours = (Label)row.FindControl("lbl_Head_attendance_hours");
                    Label lbl_attendance_hours = (Label)row.FindControl("lbl_attendance_hours");
                    lbl_head_attendance_hours.Visible = (programCode == "21C");
                    lbl_attendance_hours.Visible = (programCode == "21C");

                    // The "Neglect" code controls six pairs, from the program itself through the
                    // exiting program outcome.
                    Label lbl_Head_NOD_program = (Label)row.FindControl("lbl_Head_nod_program");
                    Label lbl_NOD_program = (Label)row.FindControl("lbl_nod_program");
                    lbl_Head_NOD_program.Visible = (programCode == "Neglect");
                    lbl_NOD_program.Visible = (programCode == "Neglect");

                    Label lbl_Head_NOD_program_service = (Label)row.FindControl("lbl_Head_nod_program_service");
                    Label lbl_NOD_program_service = (Label)row.FindControl("lbl_nod_program_service");
                    lbl_Head_NOD_program_service.Visible = (programCode == "Neglect");
                    lbl_NOD_program_service.Visible = (programCode == "Neglect");

                    Label lbl_Head_NOD_progress_level_ela = (Label)row.FindControl("lbl_Head_nod_progress_level_ela");
                    Label lbl_NOD_progress_level_ela = (Label)row.FindControl("lbl_nod_progress_level_ela");
                    lbl_Head_NOD_progress_level_ela.Visible = (programCode == "Neglect");
                    lbl_NOD_progress_level_ela.Visible = (programCode == "Neglect");

                    Label lbl_Head_NOD_progress_level_math = (Label)row.FindControl("lbl_Head_nod_progress_level_math");
                    Label lbl_NOD_progress_level_math = (Label)row.FindControl("lbl_nod_progress_level_math");
                    lbl_Head_NOD_progress_level_math.Visible = (programCode == "Neglect");
                    lbl_NOD_progress_level_math.Visible = (programCode == "Neglect");

                    Label lbl_Head_NOD_program_outcome = (Label)row.FindControl("lbl_Head_nod_program_outcome");
                    Label lbl_NOD_program_outcome = (Label)row.FindControl("lbl_nod_program_outcome");
                    lbl_Head_NOD_program_outcome.Visible = (programCode == "Neglect");
                    lbl_NOD_program_outcome.Visible = (programCode == "Neglect");

                    Label lbl_Head_NOD_exiting_program_outcome = (Label)row.FindControl("lbl_Head_nod_exiting_program_outcome");
                    Label lbl_NOD_exiting_program_outcome = (Label)row.FindControl("lbl_nod_exiting_program_outcome");
                    lbl_Head_NOD_exiting_program_outcome.Visible = (programCode == "Neglect");
                    lbl_NOD_exiting_program_outcome.Visible = (programCode == "Neglect");

                    Label lbl_Head_language_label = (Label)row.FindControl("lbl_biliteracy_language_label");
                    Label lbl_Head_language = (Label)row.FindControl("lbl_biliteracy_language");
                    Label lbl_Head_assessment_label = (Label)row.FindControl("lbl_biliteracy_assesment_label");
                    Label lbl_Head_assessment = (Label)row.FindControl("lbl_biliteracy_assessment");
                    Label lbl_Head_grade_label = (Label)row.FindControl("lbl_biliteracy_grade_label");
                    Label lbl_Head_grade = (Label)row.FindControl("lbl_biliteracy_grade");

                    // The chained assignment gives all six labels the same value. It is true for
                    // any of the five world-language codes and false otherwise, so "WLGBS" shows
                    // them and "WL" hides them.
                    lbl_Head_language_label.Visible = lbl_Head_language.Visible = lbl_Head_assessment_label.Visible = lbl_Head_assessment.Visible = lbl_Head_grade_label.Visible = lbl_Head_grade.Visible = (
                        (programCode == "WLWLP") || (programCode == "WLPBS") || (programCode == "WLGBS") ||
                                                    (programCode == "WLPMS")|| (programCode == "WLGMS"));
                }
                else
                {
                    // The edit row reads its program code from txt_edit_program, not txt_program,
                    // so the same rules apply to the value being edited.
                    String programCode = ((TextBox)row.FindControl("txt_edit_program")).Text;

                    TextBox txt_school_info = (TextBox)row.FindControl("txt_school_info");
                    DropDownList ddl_school_info = (DropDownList)row.FindControl("ddl_school_info");
                    // A school is filled in only when the hidden text box is empty. A value that
                    // is already present, whether bound or chosen earlier, is kept across
                    // postbacks.
                    if (txt_school_info.Text == "")
                    {
                        // The school ID is looked up from the control's currently selected state
                        // reporting building number and the session's currentSQLYear. The result
                        // is written both to the text box and to the dropdown.
                        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                        String yearCode = HttpContext.Current.Session["currentSQLYear"].ToString();

                        string StateSchoolID = ddl_state_reporting_building_number.SelectedValue;
                        txt_school_info.Text = GalmeNia.Common_thread_safe.GetSchoolId(StateSchoolID, conn, yearCode).ToString();
                        // ASP.NET's DropDownList throws when SelectedValue is set to a value that
                        // none of its loaded items carry. The returned school ID must therefore
                        // exist in ddl_school_info.
                        ddl_school_info.SelectedValue = txt_school_info.Text;
                    }

                    // In edit mode the same program codes toggle input controls (dropdowns,
                    // checkboxes, text boxes) in place of the display labels.
                    Label lbl_Head_preschool_screener = (Label)row.FindControl("lbl_Head_Edit_preschool_screener");
                    DropDownList ddl_preschool_screener = (DropDownList)row.FindControl("ddl_preschool_screener");
                    lbl_Head_preschool_screener.Visible = (programCode == "ECScreen");
                    ddl_preschool_screener.Visible = (programCode == "ECScreen");

                    Label lbl_Head_preschool_screening_exit_status = (Label)row.FindControl("lbl_Head_Edit_preschool_screening_exit_status");
                    DropDownList ddl_preschool_screening_exit_status = (DropDownList)row.FindControl("ddl_preschool_screening_exit_status");
                    lbl_Head_preschool_screening_exit_status.Visible = (programCode == "ECScreen");
                    ddl_preschool_screening_exit_status.Visible = (programCode == "ECScreen");

                    Label lbl_Head_economic_indicator = (Label)row.FindControl("lbl_Head_Edit_economic_indicator");
                    DropDownList ddl_economic_indicator = (DropDownList)row.FindControl("ddl_economic_indicator");
                    lbl_Head_economic_indicator.Visible = (programCode == "EconomicInd");
                    ddl_economic_indicator.Visible = (programCode == "EconomicInd");

                    Label lbl_Head_gifted_talented_participation = (Label)row.FindControl("lbl_Head_Edit_gifted_talented_participation");
                    DropDownList ddl_gifted_talented_participation = (DropDownList)row.FindControl("ddl_gifted_talented_participation");
                    lbl_Head_gifted_talented_participation.Visible = (programCode == "GT");
                    ddl_gifted_talented_participation.Visible = (programCode == "GT");

                    Label lbl_Head_unaccompanied_youth = (Label)row.FindControl("lbl_Head_Edit_unaccompanied_youth");
                    CheckBox cb_unaccompanied_youth = (CheckBox)row.FindControl("cb_unaccompanied_youth");
                    lbl_Head_unaccompanied_youth.Visible = (programCode == "Homeless");
                    cb_unaccompanied_youth.Visible = (programCode == "Homeless");

                    Label lbl_Head_primary_night_time_residence = (Label)row.FindControl("lbl_Head_Edit_primary_night_time_residence");
                    DropDownList ddl_primary_night_time_residence = (DropDownList)row.FindControl("ddl_primary_night_time_residence");
                    lbl_Head_primary_night_time_residence.Visible = (programCode == "Homeless");
                    ddl_primary_night_time_residence.Visible = (programCode == "Homeless");

                    Label lbl_Head_saap_program = (Label)row.FindControl("lbl_Head_Edit_saap_program");
                    DropDownList ddl_saap_program = (DropDownList)row.FindControl("ddl_saap_program");
                    lbl_Head_saap_program.Visible = (programCode == "SAAP");
                    ddl_saap_program.Visible = (programCode == "SAAP");
                    CheckBox cb_independent_study = (CheckBox)row.FindControl("cb_independent_study");
                    Label lbl_Head_independent_study = (Label)row.FindControl("lbl_Head_Edit_independent_study");
                    cb_independent_study.Visible = (programCode == "SAAP");
                    lbl_Head_independent_study.Visible = (programCode == "SAAP");
                    CheckBox cb_concurrent = (CheckBox)row.FindControl("cb_concurrent");
                    Label lbl_Head_concurrent = (Label)row.FindControl("lbl_Head_Edit_concurrent");
                    cb_concurrent.Visible = (programCode == "SAAP");
                    lbl_Head_concurrent.Visible = (programCode == "SAAP");
                    Label lbl_Head_credits = (Label)row.FindControl("lbl_Head_Edit_credits");
                    TextBox txt_credits = (TextBox)row.FindControl("txt_credits");
                    lbl_Head_credits.Visible = (programCode == "SAAP");
                    txt_credits.Visible = (programCode == "SAAP");

                    Label lbl_head_english_learner_participant = (Label)row.FindControl("lbl_Head_Edit_english_learner_participant");
                    CheckBox cb_english_learner_participant = (CheckBox)row.FindControl("cb_english_learner_participant");
                    lbl_head_english_learner_participant.Visible = (programCode == "SLIPA");
                    cb_english_learner_participant.Visible = (programCode == "SLIPA");

                    Label lbl_Head_language_instruction_program_service = (Label)row.FindControl("lbl_Head_Edit_language_instruction_program_service");
                    DropDownList ddl_language_instruction_program_service = (DropDownList)row.FindControl("ddl_language_instruction_program_service");
                    lbl_Head_language_instruction_program_service.Visible = (programCode == "SLIPA");
                    ddl_language_instruction_program_service.Visible = (programCode == "SLIPA");

                    Label lbl_Head_attendance_days = (Label)row.FindControl("lbl_Head_Edit_attendance_days");
                    TextBox txt_attendance_days = (TextBox)row.FindControl("txt_attendance_days");
                    lbl_Head_attendance_days.Visible = (programCode == "21C");
                    txt_attendance_days.Visible = (programCode == "21C");

                    Label lbl_Head_attendance_hours = (Label)row.FindControl("lbl_Head_Edit_attendance_hours");
                    TextBox txt_attendance_hours = (TextBox)row.FindControl("txt_attendance_hours");
                    lbl_Head_attendance_hours.Visible = (programCode == "21C");
                    txt_attendance_hours.Visible = (programCode == "21C");

                    Label lbl_Head_NOD_program = (Label)row.FindControl("lbl_Head_Edit_nod_program");
                    DropDownList ddl_NOD_program = (DropDownList)row.FindControl("ddl_nod_program");
                    lbl_Head_NOD_program.Visible = (programCode == "Neglect");
                    ddl_NOD_program.Visible = (programCode == "Neglect");

                    Label lbl_Head_NOD_program_service = (Label)row.FindControl("lbl_Head_Edit_nod_program_service");
                    // For "Neglect", the service column shows a button rather than a dropdown.
                    // Services are kept in the separate services list, which is loaded by
                    // LoadNeglectedOrDelinquentServices.
                    Button btn_neglected_or_delinquent_services = (Button)row.FindControl("btn_neglected_or_delinquent_services");
                    lbl_Head_NOD_program_service.Visible = (programCode == "Neglect");
                    btn_neglected_or_delinquent_services.Visible = (programCode == "Neglect");

                    Label lbl_Head_NOD_progress_level_ela = (Label)row.FindControl("lbl_Head_Edit_nod_progress_level_ela");
                    DropDownList ddl_NOD_progress_level_ela = (DropDownList)row.FindControl("ddl_nod_progress_level_ela");
                    lbl_Head_NOD_progress_level_ela.Visible = (programCode == "Neglect");
                    ddl_NOD_progress_level_ela.Visible = (programCode == "Neglect");

                    Label lbl_Head_NOD_progress_level_math = (Label)row.FindControl("lbl_Head_Edit_nod_progress_level_math");
                    DropDownList ddl_NOD_progress_level_math = (DropDownList)row.FindControl("ddl_nod_progress_level_math");
                    lbl_Head_NOD_progress_level_math.Visible = (programCode == "Neglect");
                    ddl_NOD_progress_level_math.Visible = (programCode == "Neglect");

                    Label lbl_Head_NOD_program_outcome = (Label)row.FindControl("lbl_Head_Edit_nod_program_outcome");
                    DropDownList ddl_NOD_program_outcome = (DropDownList)row.FindControl("ddl_nod_program_outcome");
                    lbl_Head_NOD_program_outcome.Visible = (programCode == "Neglect");
                    ddl_NOD_program_outcome.Visible = (programCode == "Neglect");

                    Label lbl_Head_NOD_exiting_program_outcome = (Label)row.FindControl("lbl_Head_Edit_nod_exiting_program_outcome");
                    DropDownList ddl_NOD_exiting_program_outcome = (DropDownList)row.FindControl("ddl_nod_exiting_program_outcome");
                    lbl_Head_NOD_exiting_program_outcome.Visible = (programCode == "Neglect");
                    ddl_NOD_exiting_program_outcome.Visible = (programCode == "Neglect");

                    // The world-language edit fields use their own IDs: two Telerik combo boxes
                    // plus a grade label and dropdown. They share the same five-code rule as the
                    // display row.
                    Label lbl_Head_biliteracy_seal = (Label)row.FindControl("lbl_biliteracy_seal");
                    Label lbl_Head_language_assessment = (Label)row.FindControl("lbl_language_assessment");
                    RadComboBox wc_Head_biliteracy_seal = (RadComboBox)row.FindControl("wc_biliteracy_seal");
                    RadComboBox wc_Head_language_assessment = (RadComboBox)row.FindControl("wc_language_assessment");
                    
                    Label lbl_Head_grade_label = (Label)row.FindControl("lbl_biliteracy_grade_label");
                    DropDownList ddl_Head_grade = (DropDownList)row.FindControl("ddl_biliteracy_grade");
                    
                    lbl_Head_biliteracy_seal.Visible = lbl_Head_language_assessment.Visible = wc_Head_biliteracy_seal.Visible =  wc_Head_language_assessment.Visible = lbl_Head_grade_label.Visible =  ddl_Head_grade.Visible = (
                        (programCode == "WLWLP") || (programCode == "WLPBS") || (programCode == "WLGBS") ||
                                                    (programCode == "WLPMS") || (programCode == "WLGMS"));

                    // Checkbox mode lets the combo box hold several selections, and it is enabled
                    // only for "WLPMS" and "WLGMS". These are the same two codes whose delete also
                    // removes rows from WorldLanguage_Multilingual_Languages_MN.
                    wc_Head_biliteracy_seal.CheckBoxes = programCode == "WLPMS" || programCode == "WLGMS";
                    
                    DropDownList ddl_program = (DropDownList)row.FindControl("ddl_program");
                    // The client-side handler receives the dropdown's ClientID, so
                    // ShowHideProgramHistoryItems can toggle fields in the browser when the
                    // program changes, before any postback re-runs this server logic.
                    ddl_program.Attributes.Add("onchange", "ShowHideProgramHistoryItems('" + ddl_program.ClientID + "')");
                }
            }
        }
    }

    /// <summary>
    /// Deletes one program-history row for the current student. On success it logs an event if
    /// needed and reloads the list; on any failure it shows a browser alert instead.
    /// </summary>
    protected void rlv_program_history_RowDelete(RadListViewDataItem row)
    {
        /*GENERATE SQL STATEMENT*/
        string table = "ProgramHistory";

        // The row key comes from the text of the hidden lbl_SequenceID label and is joined into
        // the SQL along with pStuRefNum.
        string AutoSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;
        int recordCount = rlv_program_history.Items.Count;
        string deleteString = "DELETE FROM " + table + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + AutoSequenceID + ";";
        String programCode = ((TextBox)row.FindControl("txt_program")).Text;
        // For the two multilingual world-language codes, the child language rows are removed too.
        // They are matched on the parent's AutoSequenceID, the student and the program code.
        if (programCode == "WLPMS" || programCode == "WLGMS")
        {
            deleteString += " DELETE FROM WorldLanguage_Multilingual_Languages_MN WHERE ProgramHistoryAutoSequenceID = " + AutoSequenceID + " AND StuRefNum = " + pStuRefNum + " AND ProgramCode = '" + programCode + "' ; ";
        }

        try
        {
            // Both DELETE statements, when present, are sent as one string in a single
            // RunNonQueryTransaction call.
            TelmeLio.DataAccess.RunNonQueryTransaction(deleteString);

            // RALVOBEX
            short schoolSpecsYear;
            schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Builds a four-digit school-year code from two two-digit parts. For example, 2023
            // gives 23 and 24, so "2324", and 2005 gives "0506" because {0:00} pads to two digits;
            // 2099 gives "9900" because the second part wraps at 100.
            String schoolYearComplete = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), (schoolSpecsYear + 1) % 100);
            // The event is logged only when IsInterestingRalvoBexStudent returns true for this
            // student and year code.
            bool IsRalvoBexStudent = GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, schoolYearComplete);

            if (IsRalvoBexStudent == true)
            {
                MySqlConnection myConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                // The user name comes from the session's currUserObject. If that entry is missing,
                // the cast yields null and .UserName throws, which sends control to the catch
                // block.
                string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

                DataTable dtRowstuding = new DataTable();
                string State = Lic_Specs.CurrentBuildingSpecs().lic_State;
                // The state ID is resolved from the student reference number, the year code and
                // the licensed building's lic_State, and is passed to the event logger.
                string StateId = DalmeVia.Utilities.GetStateIdFromRefNum(myConn, pStuRefNum, schoolYearComplete, State);
                // The removal is logged as an "UPDATE" event with the "SPA" tag, using a fixed
                // description string.
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(
                    myConn, "UPDATE", "SPA", true, StateId, pStuRefNum, user, schoolYearComplete, "Student Data - Delete Program History: ");
            }

            // Reloading happens only after the delete and any logging succeed, so a failure leaves
            // the rendered list as it was.
            LoadProgramHistory();
        }
        catch
        {
            string DatabaseErrorCode = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;
            string DatabaseErrorNumber = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string DatabaseErrorMessage = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string DatabaseStackTrace = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string DatabaseSource = SolviVex.DataAccess_thread_safe.DatabaseSource;

            // The script string carries its own script tags, which is why the final argument is
            // false. The "DeleteHistory" key means only one such block is registered per page for
            // this type.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteHistory", "<script language='javascript'>alert('There was an error while trying to delete this Program History row.  Please see error log file.'); </script>", false);
        }
    }

    /// <summary>
    /// The add button does no work itself: it inserts a service row for the current student, and
    /// the add method then reloads the list.
    /// </summary>
    protected void btn_add_neglected_or_delinquent_services_Click(object sender, EventArgs e)
    {
        AddStudentNeglectedOrDelinquentServicesData();
    }

    /// <summary>
    /// Inserts one service row and then reloads the services list. The reload shows rows whose
    /// YearAsOfFall equals the session's schoolSpecsYear, the same year written here.
    /// </summary>
    protected void AddStudentNeglectedOrDelinquentServicesData()
    {
        string table = "neglected_or_delinquent_services";
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearCode = HttpContext.Current.Session["currentSQLYear"].ToString();

        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string neglectedOrDelinquentServiceID = "";

        neglectedOrDelinquentServiceID = "'" + neglectedOrDelinquentServiceID + "'";

        // Each new row is marked primary (1), begins at the database's Now(), has a null EndDate,
        // is stamped with the session user, and uses Now() again for UpdateDate.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + table + " (StuRefNum, ServiceCode, IsPrimary , BeginDate, EndDate, YearAsOfFall, UpdateUsername , UpdateDate) VALUES (" + pStuRefNum + ", " + neglectedOrDelinquentServiceID + ", " + 1 + " , Now(), " + "null" + ", " + schoolSpecsYear + ", " + "'" + user + "'" + " , Now())");

        LoadNeglectedOrDelinquentServices();
    }


    /// <summary>
    /// Rebinds the services list for the current student and school year, clears any row in edit
    /// mode, applies privilege-based button hiding, and refreshes the update panel.
    /// </summary>
    protected void LoadNeglectedOrDelinquentServices()
    {
        string table = "neglected_or_delinquent_services";
        string tableStaticGClassService = "static_programs_neglected_or_delinquent_program_services_ralvobex_MN";

        string yearCode = HttpContext.Current.Session["currentSQLYear"].ToString();

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The inner JOIN lists only service rows whose ServiceCode has a match in the static
        // services table; that table supplies the description. Dates are formatted as
        // month/day/year without leading zeros.
        string mysqlStatement = " " +
                                " SELECT  serv.AutoSequenceID " +
                                " , serv.ServiceCode " +
                                " , s_serv.ServiceDescription " +
                                " , serv.IsPrimary " +
                                " , DATE_FORMAT(serv.BeginDate, '%c/%e/%Y') AS BeginDate " +
                                " , DATE_FORMAT(serv.EndDate, '%c/%e/%Y') AS EndDate " +
                                " , serv.UpdateDate " +
                                " " +
                                " FROM " + table + " serv " +
                                " " +
                                " JOIN " + tableStaticGClassService + " s_serv " +
                                " ON serv.ServiceCode = s_serv.ServiceCode " +
                                " " +
                                " WHERE serv.StuRefNum = " + pStuRefNum +
                                " AND serv.YearAsOfFall = " + schoolSpecsYear + ";";

        // RunSqlQuerywithDataTable returns the joined rows as a DataTable, which becomes the list
        // view's data source.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mysqlStatement);

        rlv_neglected_or_delinquent_services.DataSource = dt;
        rlv_neglected_or_delinquent_services.DataBind();

        // this is to clear the view state so that the edit mode is not retained between page loads
        rlv_neglected_or_delinquent_services.EditIndexes.Clear();
        // Rebind is called after the edit indexes are cleared so that every item is rebuilt in
        // display mode.
        rlv_neglected_or_delinquent_services.Rebind();

        // At privilege level 2 the edit and delete buttons are hidden on every row. This happens
        // after the rebind, so it applies to the items that will actually render.
        if (stateRpt_Privs == 2)
        {
            foreach (RadListViewDataItem row in rlv_neglected_or_delinquent_services.Items)
            {
                // Each item is assigned to a Control variable only so FindControl can be called on
                // it. btnEdit and btnDelete must exist in the item template, or the .Visible
                // access throws.
                Control c = row;
                c.FindControl("btnEdit").Visible = false;
                c.FindControl("btnDelete").Visible = false;
            }
        }

        // Because the list sits in update_panel_program_history, the panel is refreshed explicitly
        // so a partial postback sends the new list to the browser.
        update_panel_program_history.Update();
    }

    /// <summary>
    /// Copies the chosen service code into the txt_service text box of the same editable item. The
    /// update handler can then read it from that text box.
    /// </summary>
    protected void ddl_service_selectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList dd = (DropDownList)sender;
        string selectedValue = dd.SelectedValue;

        // NamingContainer is the list item that holds the dropdown. The cast throws an
        // InvalidCastException if the dropdown is used outside an editable item.
        TextBox txt_serv = (TextBox)((RadListViewEditableItem)dd.NamingContainer).FindControl("txt_service");
        txt_serv.Text = selectedValue;
    }

    /// <summary>
    /// Commands are compared case-sensitively by exact name. Any name other than Edit, Delete,
    /// Update or Cancel falls through and does nothing.
    /// </summary>
    protected void rlv_neglected_or_delinquent_services_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        // MANUAL EDIT HANDLING
        //--------------------------------------------------------------------------------------
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The list is reloaded first, which clears edit indexes, and only then is the clicked
            // item switched to edit mode and the list rebound. As a result, only one row can be in
            // edit mode at a time.
            LoadNeglectedOrDelinquentServices();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_neglected_or_delinquent_services.Rebind();
            return;
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            // Delete passes the data item to rlv_neglected_or_delinquent_services_RowDelete, which
            // identifies and removes the service row.
            RadListViewDataItem item = (RadListViewDataItem)e.ListViewItem;

            rlv_neglected_or_delinquent_services_RowDelete(item);
            return;
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            // Update passes the editable item, including the txt_service value set by
            // ddl_service_selectedIndexChanged, to
            // rlv_neglected_or_delinquent_services_RowUpdating.
            RadListViewEditableItem item = (RadListViewEditableItem)e.ListViewItem;

            rlv_neglected_or_delinquent_services_RowUpdating(item);
            return;
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel only reloads the list. The reload clears the edit indexes, so the row returns
            // to display mode without saving.
            LoadNeglectedOrDelinquentServices();
            return;
        }
        //--------------------------------------------------------------------------------------
    }
}
