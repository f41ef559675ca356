/*
 * Saves one edited row of a Telerik RadListView back to the ProgramHistory table. The handler
 * reads the row's controls and keeps only the fields that belong to the chosen program code. Every
 * other field is reset to "0", False or NULL. For the two multilingual world-language codes it
 * also syncs a separate language table in its own transaction. For the "21C" code it checks the
 * attendance figures before writing. The UPDATE runs only when the timestamp shown in the row
 * still matches the stored one, may be followed by an event log for flagged students, and always
 * ends by reloading the list.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using ZENRETIX.Entities;
using DalmeVia;
using Ionic.Zip;
using RalvoBex.MN.Sdk;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    #region "Program History"

    /// <summary>
    /// Handles the edit-save of one program-history item. Every exit path calls LoadProgramHistory,
    /// so the list is always rebuilt from the database, whether the save succeeded or was refused.
    /// </summary>
    protected void rlv_program_history_RowUpdating(RadListViewEditableItem row)
    {
        string table = "ProgramHistory";

        int autosequenceID = ((RadListViewDataItem)row).DataItemIndex;

        // This label's text is the row's AutoSequenceID. It is spliced unquoted into every WHERE
        // clause below and into the multilingual language rows.
        string programHistory_sequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;

        string program_begin_date = ((TextBox)row.FindControl("txt_program_begin_date")).Text;
        // A non-empty date goes through the MySQL reformat helper, then is escaped and wrapped in
        // single quotes. An empty box becomes the bare word NULL. That is why this variable is
        // spliced into the UPDATE without extra quotes.
        if (program_begin_date != "")
        {
            program_begin_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(program_begin_date);
            program_begin_date = "'" + MySqlHelper.EscapeString(program_begin_date) + "'";
        }
        else
        {
            program_begin_date = "NULL";
        }

        string program_end_date = ((TextBox)row.FindControl("txt_program_end_date")).Text;
        if (program_end_date != "")
        {
            program_end_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(program_end_date);
            program_end_date = "'" + MySqlHelper.EscapeString(program_end_date) + "'";
        }
        else
        {
            program_end_date = "NULL";
        }

        // These defaults are what gets written for fields that do not belong to the chosen
        // program. Some hold raw values that the UPDATE quotes later. Credits, attendance_hours,
        // the nod_ values, biliteracy_seal and world_language_assessment instead hold either a
        // ready quoted literal or NULL. attendance_days and enrolled_grade_achieved start as an
        // unquoted 0.
        string ec_screening = "0";
        string primary_night_time_residence = "0";
        string preschool_screener = "0";
        string preschool_screening_exit_status = "0";

        string econom_indicator = "0";
        string gifted_talented_participation = "0";
        string saap_program = "0";
        string credits = "NULL";
        string attendance_days = "0";
        string attendance_hours = "NULL";
        string nod_program = "NULL";
        string nod_progress_level_ela = "NULL";
        string nod_progress_level_math = "NULL";
        string nod_program_outcome = "NULL";
        string nod_exiting_program_outcome = "NULL";
        string biliteracy_seal = "NULL";
        string world_language_assessment = "NULL";
        string enrolled_grade_achieved = "0";
        // Booleans are spliced with ToString(), which gives True or False. MySQL reads these as
        // its boolean keywords.
        bool english_learner_participant = false;
        bool unaccompanied_youth = false;
        bool independent_study = false;
        bool concurrent = false;

        string program_ddl_selected_value = ((DropDownList)row.FindControl("ddl_program")).SelectedValue;

        string school_info_ddl_selected_value = ((DropDownList)row.FindControl("ddl_school_info")).SelectedValue;
        // An empty building choice in the row falls back to the control-level state reporting
        // building number.
        if (school_info_ddl_selected_value == "")
        {
            school_info_ddl_selected_value = ddl_state_reporting_building_number.SelectedValue;
        }

        // Each control is looked up whatever program is chosen, but its value is read only when
        // the code matches. For example, with "GT" selected, only gifted_talented_participation
        // moves off its default "0".
        DropDownList ddlScreener = (DropDownList)row.FindControl("ddl_preschool_screener");
        if (program_ddl_selected_value == "ECScreen")
        {
            preschool_screener = ddlScreener.SelectedValue;
        }

        DropDownList ddlScreenerExit = (DropDownList)row.FindControl("ddl_preschool_screening_exit_status");
        if (program_ddl_selected_value == "ECScreen")
        {
            preschool_screening_exit_status = ddlScreenerExit.SelectedValue;
        }

        DropDownList ddlEcon = (DropDownList)row.FindControl("ddl_economic_indicator");
        if (program_ddl_selected_value == "EconomicInd")
        {
            econom_indicator = ddlEcon.SelectedValue;
        }

        DropDownList ddlGifted = (DropDownList)row.FindControl("ddl_gifted_talented_participation");
        if (program_ddl_selected_value == "GT")
        {
            gifted_talented_participation = ddlGifted.SelectedValue;
        }

        DropDownList ddlHomeless = (DropDownList)row.FindControl("ddl_primary_night_time_residence");
        if (program_ddl_selected_value == "Homeless")
        {
            primary_night_time_residence = ddlHomeless.SelectedValue;
        }

        // The Homeless code sets two fields: the night-time residence above and this
        // unaccompanied-youth flag.
        CheckBox cbxUnaccompaniedYouth = (CheckBox)row.FindControl("cb_unaccompanied_youth");
        if (program_ddl_selected_value == "Homeless")
        {
            unaccompanied_youth = cbxUnaccompaniedYouth.Checked;
        }

        DropDownList ddlYs = (DropDownList)row.FindControl("ddl_saap_program");
        if (program_ddl_selected_value == "SAAP")
        {
            saap_program = ddlYs.SelectedValue;
        }

        // The SAAP code sets four fields: the program, the independent-study flag, the concurrent
        // flag and the credits.
        CheckBox cbxIndependentStudy = (CheckBox)row.FindControl("cb_independent_study");
        if (program_ddl_selected_value == "SAAP")
        {
            independent_study = cbxIndependentStudy.Checked;
        }

        CheckBox cbxConcurrent = (CheckBox)row.FindControl("cb_concurrent");
        if (program_ddl_selected_value == "SAAP")
        {
            concurrent = cbxConcurrent.Checked;
        }

        TextBox txtCredits = (TextBox)row.FindControl("txt_credits");
        if (program_ddl_selected_value == "SAAP")
        {
            // Blank credits stay NULL instead of becoming an empty quoted string.
            if (txtCredits.Text != "")
            {
                credits = "'" + MySqlHelper.EscapeString(txtCredits.Text) + "'";
            }
        }

        DropDownList ddlNod = (DropDownList)row.FindControl("ddl_nod_program");
        // Each of the five Neglect fields is quoted only when something is selected. An empty
        // selection leaves that column NULL.
        if (program_ddl_selected_value == "Neglect")
        {
            if (ddlNod.SelectedValue != "")
            {
                nod_program = "'" + MySqlHelper.EscapeString(ddlNod.SelectedValue) + "'";
            }
        }

        DropDownList ddlNodELA = (DropDownList)row.FindControl("ddl_nod_progress_level_ela");
        if (program_ddl_selected_value == "Neglect")
        {
            if (ddlNodELA.SelectedValue != "")
            {
                nod_progress_level_ela = "'" + MySqlHelper.EscapeString(ddlNodELA.SelectedValue) + "'";
            }
        }

        DropDownList ddlNodMath = (DropDownList)row.FindControl("ddl_nod_progress_level_math");
        if (program_ddl_selected_value == "Neglect")
        {
            if (ddlNodMath.SelectedValue != "")
            {
                nod_progress_level_math = "'" + MySqlHelper.EscapeString(ddlNodMath.SelectedValue) + "'";
            }
        }

        DropDownList ddlNodProgOutcome = (DropDownList)row.FindControl("ddl_nod_program_outcome");
        if (program_ddl_selected_value == "Neglect")
        {
            if (ddlNodProgOutcome.SelectedValue != "")
            {
                nod_program_outcome = "'" + MySqlHelper.EscapeString(ddlNodProgOutcome.SelectedValue) + "'";
            }
        }

        DropDownList ddlNodExitOutcome = (DropDownList)row.FindControl("ddl_nod_exiting_program_outcome");
        if (program_ddl_selected_value == "Neglect")
        {
            if (ddlNodExitOutcome.SelectedValue != "")
            {
                nod_exiting_program_outcome = "'" + MySqlHelper.EscapeString(ddlNodExitOutcome.SelectedValue) + "'";
            }
        }

        RadComboBox ddlBiliteracy = (RadComboBox)row.FindControl("wc_biliteracy_seal");
        // Only these three world-language codes store a single biliteracy seal language from the
        // combo box. For the two multilingual codes, the column keeps its NULL default.
        if ((program_ddl_selected_value == "WLWLP") || (program_ddl_selected_value == "WLPBS") || (program_ddl_selected_value == "WLGBS"))
        {
            biliteracy_seal = "'" + MySqlHelper.EscapeString(ddlBiliteracy.SelectedValue) + "'";
        }

        // For the two multilingual codes, the chosen languages live in a separate table keyed by
        // row, student and program code. The current rows are loaded first so the checked items
        // can be compared against them.
        if ((program_ddl_selected_value == "WLPMS" || program_ddl_selected_value == "WLGMS"))
        {
            string table_WorldLanguage_Multilingual = "WorldLanguage_Multilingual_Languages_MN";

            DataTable dtMultilingsQuery = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LanguageCode FROM " + table_WorldLanguage_Multilingual + " WHERE ProgramHistoryAutoSequenceID = " + programHistory_sequenceID + " AND StuRefNum = " + pStuRefNum + " AND ProgramCode = '" + MySqlHelper.EscapeString(program_ddl_selected_value) + "' ; ");

            string queryInsert_WL_Multilingual = "";
            string queryDelete_WL_Multilingual = "";

            // Each checked item that is not already stored produces an INSERT. Each unchecked item
            // produces a DELETE whenever any rows exist, even if that language was never stored,
            // in which case the DELETE matches nothing. Example: stored A and B, checked B and C.
            // This inserts C, deletes A, and issues no-op deletes for every other unchecked item.
            foreach (RadComboBoxItem item in ddlBiliteracy.Items)
            {
                if (item.Checked)
                {
                    bool insertBool_WL_Multilingual = true;
                    if (dtMultilingsQuery.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtMultilingsQuery.Rows.Count; i++)
                        {
                            // The loop keeps scanning after a match. The flag only ever moves from
                            // true to false, so one match is enough to skip the insert.
                            if (dtMultilingsQuery.Rows[i]["LanguageCode"].ToString() == item.Value.ToString())
                            {
                                insertBool_WL_Multilingual = false;
                            }
                        }
                    }

                    if (insertBool_WL_Multilingual)
                    {
                        queryInsert_WL_Multilingual = queryInsert_WL_Multilingual + " INSERT INTO " + table_WorldLanguage_Multilingual + " (ProgramHistoryAutoSequenceID, StuRefNum, ProgramCode, LanguageCode) VALUES "
                        + " (" + programHistory_sequenceID + ", " + pStuRefNum + ", '" + MySqlHelper.EscapeString(program_ddl_selected_value) + "' , '" + MySqlHelper.EscapeString(item.Value.ToString()) + "'); ";
                    }
                }
                else if (dtMultilingsQuery.Rows.Count > 0)
                {
                    queryDelete_WL_Multilingual = queryDelete_WL_Multilingual + " DELETE FROM " + table_WorldLanguage_Multilingual
                        + " WHERE ProgramHistoryAutoSequenceID = " + programHistory_sequenceID + " AND StuRefNum = " + pStuRefNum
                        + " AND ProgramCode = '" + MySqlHelper.EscapeString(program_ddl_selected_value) + "'  AND LanguageCode = '" + MySqlHelper.EscapeString(item.Value.ToString()) + "' ; ";
                }
            }

            // Inserts are placed before deletes in a single transaction call, and the call is
            // skipped when there is nothing to change. This sync commits before the attendance and
            // timestamp checks below run.
            if ((queryInsert_WL_Multilingual != "") || (queryDelete_WL_Multilingual != ""))
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(queryInsert_WL_Multilingual + queryDelete_WL_Multilingual);
            }
        }


        RadComboBox ddlWorldLanguageAssessment = (RadComboBox)row.FindControl("wc_language_assessment");
        // All five world-language codes store the assessment code and the enrolled grade as quoted
        // literals.
        if ((program_ddl_selected_value == "WLWLP") || (program_ddl_selected_value == "WLPBS") || (program_ddl_selected_value == "WLGBS") || (program_ddl_selected_value == "WLPMS") || (program_ddl_selected_value == "WLGMS"))
        {
            world_language_assessment = "'" + MySqlHelper.EscapeString(ddlWorldLanguageAssessment.SelectedValue) + "'";
        }

        DropDownList ddlBiliteracyGrade = (DropDownList)row.FindControl("ddl_biliteracy_grade");
        if ((program_ddl_selected_value == "WLWLP") || (program_ddl_selected_value == "WLPBS") || (program_ddl_selected_value == "WLGBS") || (program_ddl_selected_value == "WLPMS") || (program_ddl_selected_value == "WLGMS"))
        {
            enrolled_grade_achieved = "'" + MySqlHelper.EscapeString(ddlBiliteracyGrade.SelectedValue) + "'";
        }

        double attendanceDaysDouble = 0;
        TextBox txtDays = (TextBox)row.FindControl("txt_attendance_days");
        if (program_ddl_selected_value == "21C")
        {
            if (txtDays.Text != "")
            {
                attendance_days = "'" + MySqlHelper.EscapeString(txtDays.Text) + "'";
                attendanceDaysDouble = Convert.ToDouble(txtDays.Text);
            }
        }

        double attendanceHoursDouble = 0;
        TextBox txtHours = (TextBox)row.FindControl("txt_attendance_hours");
        if (program_ddl_selected_value == "21C")
        {
            if (txtHours.Text != "")
            {
                attendance_hours = "'" + MySqlHelper.EscapeString(txtHours.Text) + "'";
                attendanceHoursDouble = Convert.ToDouble(txtHours.Text);
            }
        }

        DropDownList ddlLanguage = (DropDownList)row.FindControl("ddl_language_instruction_program_service");
        // For the SLIPA code, the language instruction service is held in ec_screening, which the
        // UPDATE writes to LanguageInstructionProgramService.
        if (program_ddl_selected_value == "SLIPA")
        {
            ec_screening = ddlLanguage.SelectedValue;
        }

        CheckBox cbxEnglishLearner = (CheckBox)row.FindControl("cb_english_learner_participant");
        if (program_ddl_selected_value == "SLIPA")
        {
            english_learner_participant = cbxEnglishLearner.Checked;
        }

        // This is the update time that was shown when editing began. It is compared with the
        // stored value to detect a save made by someone else in between.
        string timeStamp = ((TextBox)row.FindControl("txt_program_history_update_date")).Text;

        // The stored UpdateDate is formatted to text because the check below is plain string
        // equality, so both sides must use the same text form. Rows[0] expects the row to still
        // exist.
        string query_timeStamp_audit = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + table + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + programHistory_sequenceID + ";";

        string timeStamp_audit = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_timeStamp_audit).Rows[0]["UpdateDate"].ToString();

        // The session's user name is written as UpdateUsername and passed to the event log.
        string cb_name = ((CurrentUserSettings)(HttpContext.Current.Session["currUserObject"])).UserName;

        // The checks run only when both figures are nonzero. Hours are checked first, then days,
        // then hours per day. Example: 30 days with 800 hours gives 26.7 per day and is refused,
        // while 30 days with 600 hours gives 20 and passes. When both are zero, no check applies.
        if (program_ddl_selected_value == "21C")
        {
            if ((attendanceDaysDouble != 0) && (attendanceHoursDouble != 0))
            {
                if ((attendanceHoursDouble < .25) || (attendanceHoursDouble > 2400))
                {
                    // Each refusal registers an alert in the update panel, reloads the list so the
                    // edit is dropped, and returns before any ProgramHistory write.
                    ScriptManager.RegisterClientScriptBlock(this.update_panel_program_history, this.GetType(), "21c_1", "<script language='javascript'>alert('Attendance Hours must be between .25 and 2400.'); </script>", false);
                    LoadProgramHistory();
                    return;
                }
                else if ((attendanceDaysDouble < 1) || (attendanceDaysDouble > 300))
                {
                    ScriptManager.RegisterClientScriptBlock(this.update_panel_program_history, this.GetType(), "21c_2", "<script language='javascript'>alert('Attendance Days must be between 1 and 300.'); </script>", false);
                    LoadProgramHistory();
                    return;
                }
                else
                {
                    double tempCalc = 0;
                    if (attendanceDaysDouble != 0)
                    {
                        tempCalc = (attendanceHoursDouble / attendanceDaysDouble);
                    }

                    if (tempCalc > 24)
                    {
                        ScriptManager.RegisterClientScriptBlock(this.update_panel_program_history, this.GetType(), "21c_3", "<script language='javascript'>alert('Attendance Hours divided by Attendance Days must not exceed 24.'); </script>", false);
                        LoadProgramHistory();
                        return;
                    }
                }
            }
            else if (((attendanceDaysDouble == 0) && (attendanceHoursDouble != 0)) || ((attendanceHoursDouble == 0) && (attendanceDaysDouble != 0)))
            {
                ScriptManager.RegisterClientScriptBlock(this.update_panel_program_history, this.GetType(), "21c_4", "<script language='javascript'>alert('Must enter both Attendance Hours and Attendance Days.'); </script>", false);
                LoadProgramHistory();
                return;
            }
        }

        // This is an optimistic concurrency check: the write proceeds only if nobody has changed
        // the row since it was loaded.
        if (timeStamp == timeStamp_audit)
        {
            // Every column is written regardless of program, so switching a row to a different
            // program code resets the old program's fields to their defaults. UpdateDate=NOW()
            // changes the stamp, so a second save still carrying the old stamp is refused.
            TelmeLio.DataAccess.RunNonQueryTransaction(" UPDATE " + table + "  SET ProgramCode = '" + MySqlHelper.EscapeString(program_ddl_selected_value)
                    + "' , BuildingNumber = '" + MySqlHelper.EscapeString(school_info_ddl_selected_value) + "', PreschoolScreener = '" + MySqlHelper.EscapeString(preschool_screener)
                    + "' , PreschoolScreeningExitStatus = '" + MySqlHelper.EscapeString(preschool_screening_exit_status) + "' , EconomicIndicator = '" + MySqlHelper.EscapeString(econom_indicator)
                    + "' , GiftedTalentedParticipation = '" + MySqlHelper.EscapeString(gifted_talented_participation) + "'"
                    + " , PrimaryNightTimeResidence = '" + MySqlHelper.EscapeString(primary_night_time_residence) + "' , UnaccompaniedYouth = " + unaccompanied_youth.ToString()
                    + " , BeginDate = " + program_begin_date + " , EndDate = " + program_end_date + " , SAAP_Program = '" + MySqlHelper.EscapeString(saap_program)
                    + "' , Credits = " + credits + ", AttendanceDays = " + attendance_days
                    + ", AttendanceHours = " + attendance_hours + ", ConcurrentIndicator = " + concurrent.ToString() + ", IndependentStudyIndicator = " + independent_study.ToString()
                    + ", EnglishLearnerParticipant = " + english_learner_participant.ToString()
                    + ", LanguageInstructionProgramService = '" + MySqlHelper.EscapeString(ec_screening) + "' "
                    + ", NeglectedOrDelinquentProgram = " + nod_program
                    + ", ProgressLevel_ELA = " + nod_progress_level_ela
                    + ", ProgressLevel_Math = " + nod_progress_level_math
                    + ", NeglectedOrDelinquentProgramOutcome = " + nod_program_outcome
                    + ", ExitedNeglectedOrDelinquentProgramOutcome = " + nod_exiting_program_outcome
                    + ", BiliteracySealLanguageCode = " + biliteracy_seal + ", WorldLanguageAssessmentCode = " + world_language_assessment
                    + ", EnrolledGradeAchieved = " + enrolled_grade_achieved
                    + " , UpdateDate=NOW() , UpdateUsername = '" + MySqlHelper.EscapeString(cb_name) + "'"
                    + " WHERE StuRefNum = " + pStuRefNum + "  AND AutoSequenceID = " + programHistory_sequenceID + ";");

            // Builds a four-digit school year from the session year's last two digits and the
            // following year's. For example, 2023 gives "2324".
            short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            string StudentMaintenanceSchoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
            // Only students flagged by the helper for this school year get an event. For them, the
            // student's state id is resolved with the building's licensing state, and an UPDATE
            // event is logged on a new connection.
            if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, StudentMaintenanceSchoolYear))
            {
                string sCon = TelmeLio.DataAccess.ConnectionString();
                MySqlConnection MyCon = new MySqlConnection(sCon);

                string licensingState = Lic_Specs.CurrentBuildingSpecs().lic_State;

                string tempStateId = DalmeVia.Utilities.GetStateIdFromRefNum(MyCon, pStuRefNum, StudentMaintenanceSchoolYear, licensingState);
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(MyCon, "UPDATE", "SPA", true, tempStateId, pStuRefNum, cb_name, StudentMaintenanceSchoolYear, "Student Data - Edit Program History: ");
            }
        }
        else
        {
            // A concurrency refusal registers its alert on the page rather than on the update
            // panel. It then reloads the list so the user sees the other user's values.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            LoadProgramHistory();
            return;
        }

        // Reloading after a successful save puts the new UpdateDate into the row, so the next edit
        // compares against the fresh stamp.
        LoadProgramHistory();
    }

    #endregion
}
