/*
 * Saves one edited special education history row from a RadListView. It reads every editor control
 * in the row, turns blank dates and some blank text fields into nulls, reformats dates for MySQL,
 * and cancels the edit with a message when a validation rule fails. Before writing, it compares
 * the update timestamp stored in the row with the one in the SpecialEdHistory table. Only when
 * they match does it send the UPDATE and possibly log an event for the student. On a mismatch it
 * alerts the user, records the row index in hdn_concurrency_enrollment and reloads the list. The
 * student is identified by pStuRefNum, and the row by its sequence ID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TelmeLio;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using ZENRETIXGlobalFunctions;
using PrinoTec;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Each failure path sets Event.Canceled to true and returns, so the database is written only
    /// when every check passes. Both the success path and the conflict path call
    /// LoadSpecialEdHistory to refresh the list.
    /// </summary>
    protected void rlv_special_ed_history_RowUpdating(RadListViewCommandEventArgs Event, Telerik.Web.UI.RadListViewEditableItem row)
    {
        String table = "SpecialEdHistory";

        // Convert.ToInt16 gives 0 when the session value is null. A 0 counts as a year before 2018
        // in the exit-pairing check further down.
        Int16 schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        // The row's index within the data is used only when a concurrency conflict occurs, so the
        // client can tell which row was stale.
        Int64 lvID = row.DataItemIndex;

        // The marker is reset to -1 at the start of every update, so that only a conflict found in
        // this call marks a row.
        hdn_concurrency_enrollment.Value = "-1";

        PlaceHolder ph_sped_validation_message = (PlaceHolder)row.FindControl("ph_sped_validation_message");
        // Any message left from an earlier failed save is hidden and cleared before the new checks
        // run.
        ph_sped_validation_message.Visible = false;

        Label lbl_sped_exit_info_issue = (Label)row.FindControl("lbl_sped_exit_info_issue");
        lbl_sped_exit_info_issue.Text = "";

        // The sequence ID, together with pStuRefNum, is the key in both the concurrency SELECT and
        // the UPDATE.
        string pSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;

        string ddl_record_type = ((DropDownList)row.FindControl("ddl_record_type")).SelectedValue;

        string txt_responsibility_begin_date = ((TextBox)row.FindControl("txt_responsibility_begin_date")).Text;
        txt_responsibility_begin_date = txt_responsibility_begin_date.Trim();
        // Blank dates become null, so the ?? DBNull.Value parameters below store NULL instead of
        // an empty string.
        if (txt_responsibility_begin_date != "")
        {
            //reformat date for MySQL
            txt_responsibility_begin_date = Common_thread_safe.ReformatDateForMySQL(txt_responsibility_begin_date);
        }
        else
        {
            txt_responsibility_begin_date = null;
        }

        string txt_consent_to_evaluation_received_date = ((TextBox)row.FindControl("txt_consent_to_evaluation_received_date")).Text;
        txt_consent_to_evaluation_received_date = txt_consent_to_evaluation_received_date.Trim();

        // When a date box is blank, the value stays at DateTime's default of 1/1/0001. With
        // consent blank and eligibility on 3/1/2020, the gap is hundreds of thousands of days and
        // fails the 60-day rule. With eligibility blank, the gap is negative and always passes it.
        DateTime dateConsent = new DateTime();
        if (txt_consent_to_evaluation_received_date != "")
        {
            // The date is parsed from the user's text before that text is replaced by the
            // MySQL-formatted string, so the parse must come first.
            dateConsent = Convert.ToDateTime(txt_consent_to_evaluation_received_date);
            
        }
        if (txt_consent_to_evaluation_received_date != "")
        {
            //reformat date for MySQL
            txt_consent_to_evaluation_received_date = Common_thread_safe.ReformatDateForMySQL(txt_consent_to_evaluation_received_date);
        }
        else
        {
            txt_consent_to_evaluation_received_date = null;
        }

        string txt_eligibility_determination_date = ((TextBox)row.FindControl("txt_eligibility_determination_date")).Text;
        txt_eligibility_determination_date = txt_eligibility_determination_date.Trim();

        DateTime dateEligibilityDetermined = new DateTime();
        if (txt_eligibility_determination_date != "")
        {
            dateEligibilityDetermined = Convert.ToDateTime(txt_eligibility_determination_date);
        }
        if (txt_eligibility_determination_date != "")
        {
            //reformat date for MySQL
            txt_eligibility_determination_date = Common_thread_safe.ReformatDateForMySQL(txt_eligibility_determination_date);
        }
        else
        {
            txt_eligibility_determination_date = null;
        }

        Boolean cb_evaluation_complete_indicator = ((CheckBox)row.FindControl("cb_evaluation_complete_indicator")).Checked;

        string ddl_evaluation_delay_reason = ((DropDownList)row.FindControl("ddl_evaluation_delay_reason")).SelectedValue;

        string txt_evaluation_late_reason = ((TextBox)row.FindControl("txt_evaluation_late_reason")).Text;

        Boolean cb_idea_indicator = ((CheckBox)row.FindControl("cb_idea_indicator")).Checked;

        // The 60-day evaluation rule is applied only to the SSEPEA record type; other record types
        // skip it.
        if (ddl_record_type == "SSEPEA")  //state-defined sped category, IDEA
        {
            // For example, consent on 1/1/2020 and eligibility on 3/15/2020 give 74 days, which is
            // over 60. The save then needs a delay reason or a late-reason text.
            TimeSpan timeSpan = dateEligibilityDetermined - dateConsent;

            // TimeSpan.Days counts whole days only, so a gap of exactly 60 days is accepted. The
            // save is refused only when both the dropdown and the text box are empty.
            if (timeSpan.Days > 60 && ddl_evaluation_delay_reason == "" && txt_evaluation_late_reason == "")
            {
                ScriptManager.RegisterClientScriptBlock(rlv_special_ed_history, rlv_special_ed_history.GetType(),
                    "concurrencyScript", "<script language='javascript'>alert('Evaluation date is more than 60 days after the consent date, therefore you must enter either a delay reason or description.'); </script>", false);
                Event.Canceled = true;
                return;
            }
        }

        Boolean cb_special_ed_status = ((CheckBox)row.FindControl("cb_special_ed_status")).Checked;

        string txt_special_ed_begin_date = ((TextBox)row.FindControl("txt_special_ed_begin_date")).Text;
        txt_special_ed_begin_date = txt_special_ed_begin_date.Trim();
        if (txt_special_ed_begin_date != "")
        {
            //reformat date for MySQL
            txt_special_ed_begin_date = Common_thread_safe.ReformatDateForMySQL(txt_special_ed_begin_date);
        }
        else
        {
            txt_special_ed_begin_date = null;
        }

        TextBox txt_special_ed_end_date = (TextBox)row.FindControl("txt_special_ed_end_date");
        // The TextBox itself is kept, not just its value, because the exit-pairing check below
        // reads its raw, untrimmed Text.
        string txt_special_ed_end_date_val = txt_special_ed_end_date.Text;  //fix for 5.11 issue 2
        txt_special_ed_end_date_val = txt_special_ed_end_date_val.Trim();
        if (txt_special_ed_end_date_val != "")
        {
            //reformat date for MySQL
            txt_special_ed_end_date_val = Common_thread_safe.ReformatDateForMySQL(txt_special_ed_end_date_val);
        }
        else
        {
            txt_special_ed_end_date_val = null;
        }

        string ddl_special_ed_reason_exited = ((DropDownList)row.FindControl("ddl_special_ed_reason_exited")).SelectedValue;

        string txt_last_evaluation_date = ((TextBox)row.FindControl("txt_last_evaluation_date")).Text;
        txt_last_evaluation_date = txt_last_evaluation_date.Trim();
        if (txt_last_evaluation_date != "")
        {
            //reformat date for MySQL
            txt_last_evaluation_date = Common_thread_safe.ReformatDateForMySQL(txt_last_evaluation_date);
        }
        else
        {
            txt_last_evaluation_date = null;
        }

        Boolean cb_iep_status = ((CheckBox)row.FindControl("cb_iep_status")).Checked;

        string txt_iep_begin_date = ((TextBox)row.FindControl("txt_iep_begin_date")).Text;
        txt_iep_begin_date = txt_iep_begin_date.Trim();
        if (txt_iep_begin_date != "")
        {
            //reformat date for MySQL
            txt_iep_begin_date = Common_thread_safe.ReformatDateForMySQL(txt_iep_begin_date);
        }
        else
        {
            txt_iep_begin_date = null;
        }

        string txt_iep_end_date = ((TextBox)row.FindControl("txt_iep_end_date")).Text;
        txt_iep_end_date = txt_iep_end_date.Trim();
        if (txt_iep_end_date != "")
        {
            //reformat date for MySQL
            txt_iep_end_date = Common_thread_safe.ReformatDateForMySQL(txt_iep_end_date);
        }
        else
        {
            txt_iep_end_date = null;
        }

        Boolean cb_parentally_placed_private = ((CheckBox)row.FindControl("cb_parentally_placed_private")).Checked;

        string ddl_primary_disability = ((DropDownList)row.FindControl("ddl_primary_disability")).SelectedValue;

        string ddl_secondary_disability_1 = ((DropDownList)row.FindControl("ddl_secondary_disability_1")).SelectedValue;

        string ddl_secondary_disability_2 = ((DropDownList)row.FindControl("ddl_secondary_disability_2")).SelectedValue;

        string ddl_secondary_disability_3 = ((DropDownList)row.FindControl("ddl_secondary_disability_3")).SelectedValue;

        string ddl_secondary_disability_4 = ((DropDownList)row.FindControl("ddl_secondary_disability_4")).SelectedValue;

        string ddl_secondary_disability_5 = ((DropDownList)row.FindControl("ddl_secondary_disability_5")).SelectedValue;

        string ddl_setting = ((DropDownList)row.FindControl("ddl_setting")).SelectedValue;

        string txt_fape_responsible_school = ((TextBox)row.FindControl("txt_fape_responsible_school")).Text;
        // Unlike the date fields, this text is not trimmed. Only an exactly empty box becomes
        // null.
        if (txt_fape_responsible_school == "")
        {
            txt_fape_responsible_school = null;
        }

        Boolean cb_shortened_school_day = ((CheckBox)row.FindControl("cb_shortened_school_day")).Checked;

        string txt_school_hours_per_week = ((TextBox)row.FindControl("txt_school_hours_per_week")).Text;
        Double wqSchoolHoursPerWeek;
        try
        {
            wqSchoolHoursPerWeek = Convert.ToDouble(txt_school_hours_per_week);
        }
        catch
        {
            wqSchoolHoursPerWeek = 0;
        }

        string txt_reduction_in_hours = ((TextBox)row.FindControl("txt_reduction_in_hours")).Text;
        Double decReductionInHours;
        try
        {
            decReductionInHours = Convert.ToDouble(txt_reduction_in_hours);
        }
        catch
        {
            decReductionInHours = 0;
        }

        string ddl_rcc_placement_type = ((DropDownList)row.FindControl("ddl_rcc_placement_type")).SelectedValue;

        string ddl_rcc_provider_type = ((DropDownList)row.FindControl("ddl_rcc_provider_type")).SelectedValue;

        string ddl_rcc_in_state_provider = ((DropDownList)row.FindControl("ddl_rcc_in_state_provider")).SelectedValue;

        string txt_rcc_out_of_state_facility_name = ((TextBox)row.FindControl("txt_rcc_out_of_state_facility_name")).Text;
        if (txt_rcc_out_of_state_facility_name == "")
        {
            txt_rcc_out_of_state_facility_name = null;
        }

        string txt_rcc_out_of_state_city = ((TextBox)row.FindControl("txt_rcc_out_of_state_city")).Text;
        if (txt_rcc_out_of_state_city == "")
        {
            txt_rcc_out_of_state_city = null;
        }

        string ddl_rcc_out_of_state_state = ((DropDownList)row.FindControl("ddl_rcc_out_of_state_state")).SelectedValue;
        if (ddl_rcc_out_of_state_state == "")
        {
            ddl_rcc_out_of_state_state = null;
        }

        // Provider type "I" keeps only the in-state provider and nulls the three out-of-state
        // fields. Any other type sets the in-state provider to "0", so only one set of provider
        // fields is saved.
        if (ddl_rcc_provider_type == "I")
        {
            txt_rcc_out_of_state_facility_name = null;
            txt_rcc_out_of_state_city = null;
            ddl_rcc_out_of_state_state = null;
        }
        else
        {
            ddl_rcc_in_state_provider = "0";
        }

        // This holds the update timestamp rendered into the row when it was loaded. It is compared
        // as text with the value read from the database.
        string pSpecialEdHistoryLastUpdate = ((TextBox)row.FindControl("txt_special_ed_history_update_date")).Text;


        // An exit date and an exit reason must be both present or both absent, with reason "0"
        // meaning none. The raw Text is used here, so " " counts as a date. For example, " " with
        // reason "0" is rejected at this point.
        if ((ddl_special_ed_reason_exited == "0" && txt_special_ed_end_date.Text != "") ||
            (ddl_special_ed_reason_exited != "0" && txt_special_ed_end_date.Text == ""))
        {
            lbl_sped_exit_info_issue.Text = "Special Education exit information must be complete.  If you have either a Special Ed Exit Date or a Reason Exited, you must have both.";
            ph_sped_validation_message.Visible = true;
            Event.Canceled = true;
            return;
        }

        //concurrency conflict check
        string sqlCCQ = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + table + " WHERE StuRefNum = @srn AND AutoSequenceID = @seq;";
        // The stored UpdateDate is formatted as month/day/year without leading zeros, plus time
        // and AM/PM. The string comparison succeeds only when the hidden field holds exactly this
        // format.
        DataTable dtCCQ = new DataTable();
        using (MySqlConnection ccqCon = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand cmdCCQ = new MySqlCommand(sqlCCQ, ccqCon))
        {
            // The lookup uses the same student and sequence keys as the UPDATE, so it finds
            // exactly the row being edited.
            cmdCCQ.Parameters.AddWithValue("@srn", pStuRefNum);
            cmdCCQ.Parameters.AddWithValue("@seq", pSequenceID);
            using (MySqlDataAdapter daCCQ = new MySqlDataAdapter(cmdCCQ))
            {
                daCCQ.Fill(dtCCQ);
            }
        }
        // Only the first returned row is read. The key pair is expected to match the single row
        // being saved.
        string dbUpdateDate = dtCCQ.Rows[0]["UpdateDate"].ToString();

        // Equal text means nobody has saved this row since it was loaded; any difference goes to
        // the conflict branch.
        if (pSpecialEdHistoryLastUpdate == dbUpdateDate)
        {
            // This rechecks the exit pairing on the trimmed value. For example, " " with reason
            // "5" passes the earlier check, but the trimmed date is null here. From 2018 on it
            // then reaches the exit message below. Years before 2018 skip the pairing requirement
            // at this point.
            if ((txt_special_ed_end_date_val != null && ddl_special_ed_reason_exited != "0") ||
                 (txt_special_ed_end_date_val == null && ddl_special_ed_reason_exited == "0") ||
                 schoolSpecsYear < 2018)
            {
                //full updates allowed for all record types, no updates if underlying data has changed.  
                string sqlUpdate = @"UPDATE " + table + @"
            SET RecordType = @rtype 
            , ResponsibilityBeginDate = @rbd 
            , ConsentToEvaluationReceivedDate = @cerd 
            , EligibilityDeterminationDate = @edd 
            , EvaluationCompleteIndicator = " + cb_evaluation_complete_indicator + @" 
            , EvaluationDelayReasonDescriptor = @edrd 
            , EvaluationLateReason =  @elr
            , IdeaIndicator = " + cb_idea_indicator + @" 
            , SpecialEdStatus = " + cb_special_ed_status + @" 
            , SpecialEdBeginDate = @sebd 
            , SpecialEdEndDate = @seed 
            , ReasonExited = @rexit 
            , LastEvaluationDate = @led 
            , IepStatus = " + cb_iep_status + @" 
            , IepBeginDate = @iepbd 
            , IepEndDate = @ieped 
            , FapeResponsibleSchool = @frs, ParentallyPlacedPrivate = " + cb_parentally_placed_private + ", ShortenedSchoolDayIndicator = " + cb_shortened_school_day + ", SchoolHoursPerWeek = " + wqSchoolHoursPerWeek + ", ReductionInHoursPerWeekComparedToPeers = " + decReductionInHours + @", RccPlacementType = @rplt 
            , RccProviderType = @rprt 
            , RccProvider_inState = @rpis, RccFacilityName_outOfState = @rfn, RccCity_outOfState = @rcity, RccState_outOfState = @rstate, PrimaryDisability = @pdis 
            , SecondaryDisability1 = @sdis1 
            , SecondaryDisability2 = @sdis2 
            , SecondaryDisability3 = @sdis3 
            , SecondaryDisability4 = @sdis4 
            , SecondaryDisability5 = @sdis5 
            , Setting = @setting 
            , UpdateDate=Now() 
            WHERE StuRefNum = @srn AND AutoSequenceID = @seq;";

                // Checkbox values and the two hour values are joined into the SQL text; everything
                // else is bound as a parameter. The command is built without a connection and
                // handed to DataAccess.SendMySQLCommand.
                MySqlCommand cmdSqlUpdate = new MySqlCommand(sqlUpdate);
                // @elr is added first so that it is Parameters[0], which is then typed as a string
                // of size 65535. Adding another parameter ahead of it would retype that one
                // instead.
                cmdSqlUpdate.Parameters.AddWithValue("@elr", txt_evaluation_late_reason);
                cmdSqlUpdate.Parameters[0].DbType = DbType.String;
                cmdSqlUpdate.Parameters[0].Size = 65535;
                cmdSqlUpdate.Parameters.AddWithValue("@rtype", ddl_record_type);
                // The ?? DBNull.Value turns the nulls set for blank fields into SQL NULL, because
                // a plain null would not bind as NULL.
                cmdSqlUpdate.Parameters.AddWithValue("@rbd", (object)txt_responsibility_begin_date ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@cerd", (object)txt_consent_to_evaluation_received_date ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@edd", (object)txt_eligibility_determination_date ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@edrd", ddl_evaluation_delay_reason);
                cmdSqlUpdate.Parameters.AddWithValue("@sebd", (object)txt_special_ed_begin_date ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@seed", (object)txt_special_ed_end_date_val ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@rexit", ddl_special_ed_reason_exited);
                cmdSqlUpdate.Parameters.AddWithValue("@led", (object)txt_last_evaluation_date ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@iepbd", (object)txt_iep_begin_date ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@ieped", (object)txt_iep_end_date ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@frs", (object)txt_fape_responsible_school ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@rplt", ddl_rcc_placement_type);
                cmdSqlUpdate.Parameters.AddWithValue("@rprt", ddl_rcc_provider_type);
                // After the provider-type branch above, this is either the selected in-state
                // provider or "0".
                cmdSqlUpdate.Parameters.AddWithValue("@rpis", ddl_rcc_in_state_provider);
                cmdSqlUpdate.Parameters.AddWithValue("@rfn", (object)txt_rcc_out_of_state_facility_name ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@rcity", (object)txt_rcc_out_of_state_city ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@rstate", (object)ddl_rcc_out_of_state_state ?? DBNull.Value);
                cmdSqlUpdate.Parameters.AddWithValue("@pdis", ddl_primary_disability);
                cmdSqlUpdate.Parameters.AddWithValue("@sdis1", ddl_secondary_disability_1);
                cmdSqlUpdate.Parameters.AddWithValue("@sdis2", ddl_secondary_disability_2);
                cmdSqlUpdate.Parameters.AddWithValue("@sdis3", ddl_secondary_disability_3);
                cmdSqlUpdate.Parameters.AddWithValue("@sdis4", ddl_secondary_disability_4);
                cmdSqlUpdate.Parameters.AddWithValue("@sdis5", ddl_secondary_disability_5);
                cmdSqlUpdate.Parameters.AddWithValue("@setting", ddl_setting);
                // These are the same key values used in the concurrency SELECT, so the row that
                // was checked is the row that gets updated.
                cmdSqlUpdate.Parameters.AddWithValue("@srn", pStuRefNum);
                cmdSqlUpdate.Parameters.AddWithValue("@seq", pSequenceID);
                // The statement sets UpdateDate=Now(), so the next edit of this row compares
                // against the new timestamp.
                DataAccess.SendMySQLCommand(cmdSqlUpdate);

                //ralvobex log this event
                String schoolStartYearLastTwoDigitFormated = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

                // The event is logged only after the UPDATE has been sent, and only for students
                // in the RalvoBex set for that year. Others are saved without an event.
                if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, schoolStartYearLastTwoDigitFormated)) //only log students that are part of an RalvoBex ODS
                {
                    // This connection is passed to both the state ID lookup and the event logger.
                    MySqlConnection thisMySqlCon = new MySqlConnection(DataAccess.ConnectionString());

                    // The session user object is cast to CurrentUserSettings, and its UserName is
                    // recorded with the event.
                    string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

                    string lic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;
                    // The year argument is two two-digit years joined together. For example,
                    // schoolSpecsYear 2019 gives "1920", and 2009 gives "0910" because of the
                    // {0:00} padding.
                    string pStateID = DalmeVia.Utilities.GetStateIdFromRefNum(thisMySqlCon, pStuRefNum.ToString(), schoolStartYearLastTwoDigitFormated, lic_State);

                    // The event is logged as an "UPDATE" of kind "SSEPA" for this student, with
                    // the state ID, user, year pair and a label naming the screen.
                    RalvoBexEvents.LogRalvoBexStudentEvent_realTime(thisMySqlCon, "UPDATE", "SSEPA", true, pStateID, pStuRefNum, userName, schoolStartYearLastTwoDigitFormated, "Student Data - Edit Special Ed History: ");
                }
            }
            else
            {
                // This branch is reached only for school years 2018 and later, when the trimmed
                // end date and the reason disagree. It shows the same message as the earlier exit
                // check.
                lbl_sped_exit_info_issue.Text = "Special Education exit information must be complete.  If you have either a Special Ed Exit Date or a Reason Exited, you must have both.";
                ph_sped_validation_message.Visible = true;
                Event.Canceled = true;
                return;
            }
        }
        else
        {
            // On a timestamp mismatch nothing is written. The user is alerted, the hidden field
            // gets this row's index, and the list is reloaded with current data.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
                "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_enrollment.Value = lvID.ToString();
            LoadSpecialEdHistory();
            Event.Canceled = true;
            return;
        }
        
        // The list is reloaded after a successful save, so rows show the new values and their new
        // UpdateDate text for the next concurrency check.
        LoadSpecialEdHistory();
    }
}
