/*
 * Saves, displays and deletes a student's program history rows, shown in a Telerik RadListView and
 * stored in the MySQL ProgramHistory table. Saving reads the edited row's controls and keeps each
 * program-specific field at its column default unless the selected program code uses that field.
 * The row is written only if its stored UpdateDate still matches the one in the form. PreRender
 * shows or hides each item's program-specific controls by that item's program code. Deleting
 * removes the row and its student_titleI_services child rows, keyed by AutoSequenceID and
 * pStuRefNum.
 */
using System;
using System.Data;
using System.Web.UI;
using Telerik.Web.UI;
using TelmeLio;
using GalmeNia;
using MySql.Data.MySqlClient;
using PrinoTec;
using DalmeVia;
using System.Web.UI.WebControls;


public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    //
    // PROGRAM HISTORY
    //
    protected void rlv_program_history_RowUpdating(RadListViewEditableItem row)
    {
        // The concurrency lookup and the UPDATE both use this table name, and they must name the
        // same table for the UpdateDate comparison to guard the row being written.
        string tablename = "ProgramHistory";
        long dataIndex = row.DataItemIndex;
        // Each save resets this to -1. Only the rejection branch below overwrites it with the
        // item's DataItemIndex, so -1 means this save was not turned away for a concurrency
        // conflict.
        hdn_concurrency_enrollment.Value = "-1";
        bool primaryCTEIndicator = false;
        bool ProgramCompletionIndicator = false;
        bool unaccompaniedYouthStatus = false;

        // AutoSequenceID, together with pStuRefNum, identifies the row in every statement here. It
        // also keys the child rows in student_titleI_services through ParentAutosequenceID.
        string AutoSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;
        string Begin_Date = ((TextBox)row.FindControl("txt_program_begin_date")).Text;
        // An empty box becomes the bare SQL keyword NULL. A filled box is reformatted for MySQL
        // and wrapped in single quotes here, which is why the UPDATE concatenates Begin_Date
        // without quotes of its own.
        if(Begin_Date != "")
        {
            Begin_Date = Common_thread_safe.ReformatDateForMySQL(Begin_Date);
            Begin_Date = "'" + MySqlHelper.EscapeString(Begin_Date) + "'";
        }
        else
        {
            Begin_Date = "NULL";
        }

        // The end date gets the same handling: empty becomes unquoted NULL, anything else becomes
        // a quoted, escaped MySQL date.
        string End_Date = ((TextBox)row.FindControl("txt_program_end_date")).Text;
        if(End_Date != "")
        {
            End_Date = Common_thread_safe.ReformatDateForMySQL(End_Date);
            End_Date = "'" + MySqlHelper.EscapeString(End_Date) + "'";
        }
        else
        {
            End_Date = "NULL";
        }
        // database column defaults for those without values
        string EarlyLearningSetting = "0";
        string TitleIParticipant = "0";
        string CareerPathway = "0";
        string TechnicalSkillAttainment = "0";
        string ProgramParticipationLevel = "0";
        string NightTimeResidence = "0";
        string LearningModalityProgramNumber = "0";
        // Rule18Location and BiliteracyLanguage default to unquoted NULL instead of "0", because
        // the UPDATE places them without quotes. When they are set below, they are quoted and
        // escaped at assignment.
        string Rule18Location = "NULL";
        string BiliteracyLanguage = "NULL";

        short gradYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // The code selected in the dropdown decides which optional fields are read. A field that
        // does not belong to this code keeps its default, even if its control still holds a value.
        string programCode = ((DropDownList)row.FindControl("ddl_program")).SelectedValue;
        string reasonExited = ((DropDownList)row.FindControl("ddl_program_reason_exited")).SelectedValue;


        // EarlyLearningSetting
        DropDownList ddl_early_learning_setting = (DropDownList)row.FindControl("ddl_early_learning_setting");
        // Codes 14 and 44 and their 2020_ forms all carry an early learning setting. Any other
        // code, for example 6, writes 0.
        if (programCode == "14" || programCode == "44" || programCode == "2020_14" || programCode == "2020_44")
        {
            EarlyLearningSetting = ddl_early_learning_setting.SelectedValue;
        }

        // Title I Services
        RadComboBox rcb_title_I_services = (RadComboBox)row.FindControl("rcb_title_I_services");
        if (programCode == "54")
        {
            string tableTitleIServices = "student_titleI_services";
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tableTitleIServices + " WHERE YearAsOfFall = " + gradYear + " AND StuRefNum = " + pStuRefNum + " AND ParentAutosequenceID = '" + MySqlHelper.EscapeString(AutoSequenceID) + "';");

            foreach (RadComboBoxItem item in rcb_title_I_services.Items)
            {
                string serviceCode = item.Value.Trim();
                // Items whose value is 0 or empty are skipped even when checked, so such an entry
                // never becomes a service row.
                if (serviceCode != "0" && serviceCode != "")
                {
                    if (item.Checked == true)
                    {
                        string insertCommand = "INSERT INTO " + tableTitleIServices + " (YearAsOfFall, StuRefNum, ParentAutosequenceID, ServiceCode) VALUES  (" +
                            gradYear + ", " + pStuRefNum + ", '" + MySqlHelper.EscapeString(AutoSequenceID) + "', '" + MySqlHelper.EscapeString(serviceCode) + "');";
                        TelmeLio.DataAccess.RunNonQueryTransaction(insertCommand);
                    }
                }
            }
        }


        // Title I Participant
        DropDownList ddl_title_I_participant = (DropDownList)row.FindControl("ddl_title_I_participant");
        if (programCode == "54")
        {
            TitleIParticipant = ddl_title_I_participant.SelectedValue;
        }

        // Career Pathway
        DropDownList ddl_career_pathway = (DropDownList)row.FindControl("ddl_career_pathway");
        // Code 6 is the only code that reads career pathway, technical skill attainment,
        // participation level and the completion checkbox.
        if (programCode == "6")
        {
            CareerPathway = ddl_career_pathway.SelectedValue;
        }

        // TechnicalSkillAttainment
        DropDownList ddl_tech_skill_attainment = (DropDownList)row.FindControl("ddl_tech_skill_attainment");
        if (programCode == "6")
        {
            TechnicalSkillAttainment = ddl_tech_skill_attainment.SelectedValue;
        }

        // ProgramParticpationLevel
        DropDownList ddl_program_participation_level = (DropDownList)row.FindControl("ddl_program_participation_level");
        if (programCode == "6")
        {
            ProgramParticipationLevel = ddl_program_participation_level.SelectedValue;
        }

        // primary night time residence

        DropDownList ddl_primary_night_time_residence = (DropDownList)row.FindControl("ddl_primary_night_time_residence");
        // Night-time residence is read only for code 99; otherwise it stays 0.
        if (programCode == "99")
        {
            NightTimeResidence = ddl_primary_night_time_residence.SelectedValue;
        }

        // Biliteracy Seal
        RadComboBox cb_biliteracy_seal = (RadComboBox)row.FindControl("wc_biliteracy_seal");
        // Either BSS or BSG stores a language code. It is quoted here because it replaces the
        // unquoted NULL default.
        if (programCode == "BSS" || programCode == "BSG")
        {
            BiliteracyLanguage = "'" + MySqlHelper.EscapeString(cb_biliteracy_seal.SelectedValue) + "'";
        }

        // Learning Nodality Program
        DropDownList ddl_learning_modality = (DropDownList)row.FindControl("ddl_learning_modality");
        // Learning modality stays 0 unless the code is LM.
        if (programCode == "LM")
        {
            LearningModalityProgramNumber = ddl_learning_modality.SelectedValue;
        }

        // Rule 18 Location
        DropDownList ddl_rule_18_location = (DropDownList)row.FindControl("ddl_rule_18_location");
        // Only code 37 sets the Rule 18 location, quoted for the same reason as the biliteracy
        // language.
        if (programCode == "37")
        {
            Rule18Location = "'" + MySqlHelper.EscapeString(ddl_rule_18_location.SelectedValue) + "'";
        }

        // Unaccompanied youth
        CheckBox cb_unaccompanied_youth = (CheckBox)row.FindControl("cb_unaccompanied_youth");
        // Unlike the other optional fields, the unaccompanied-youth and primary-program checkboxes
        // are read with no program-code check, so their state is written for any code.
        unaccompaniedYouthStatus = cb_unaccompanied_youth.Checked;
        // primary program for Career Technical Education
        CheckBox cb_primary_program = (CheckBox)row.FindControl("cb_primary_program");
        primaryCTEIndicator = cb_primary_program.Checked;

        // Program Completion Indicator
        CheckBox cb_program_completion = (CheckBox)row.FindControl("cb_program_completion");
        if (programCode == "6")
        {
            ProgramCompletionIndicator = cb_program_completion.Checked;
        }

        // The value in this text box serves as a version stamp and is compared with the UpdateDate
        // stored for the same row.
        string history_upate_time_new = ((TextBox)row.FindControl("txt_program_history_update_date")).Text;
        // With DATE_FORMAT and '%c/%e/%Y %T %p', the stored value comes back as text such as
        // 3/7/2024 14:05:09 PM: no leading zeros on month or day, 24-hour time, then AM or PM. The
        // text box must hold exactly that format. Rows[0] needs the row to still exist; if it has
        // been deleted, indexing throws.
        string history_upate_time_old = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tablename + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = '" + MySqlHelper.EscapeString(AutoSequenceID) + "';").Rows[0]["UpdateDate"].ToString();

        // Equal text means no other save has changed UpdateDate since the form was filled. Any
        // difference, even one of format alone, goes to the rejection branch.
        if (history_upate_time_new == history_upate_time_old)
        {
            // Every column is written in one statement. Booleans concatenate as True or False,
            // which MySQL reads as its TRUE and FALSE keywords. UpdateDate=Now() moves the stamp
            // forward, so any other form still holding the old stamp fails its own comparison.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET " +
                "ProgramCode = '" + MySqlHelper.EscapeString(programCode) + "' , " +
                "EarlyLearningSetting = '" + MySqlHelper.EscapeString(EarlyLearningSetting) + "' , " +
                "TitleIParticipant = '" + MySqlHelper.EscapeString(TitleIParticipant) + "' , " +
                "CareerPathway = '" + MySqlHelper.EscapeString(CareerPathway) + "' , " +
                "TechnicalSkillAttainment = '" + MySqlHelper.EscapeString(TechnicalSkillAttainment) + "' , " +
                "ProgramParticpationLevel = '" + MySqlHelper.EscapeString(ProgramParticipationLevel) + "' , " +
                "PrimaryNightTimeResidence = '" + MySqlHelper.EscapeString(NightTimeResidence) + "' , " +
                "PrimaryCTEProgramIndicator = " + primaryCTEIndicator + ", " +
                "UnaccompaniedYouth = " + unaccompaniedYouthStatus + ", " +
                "CTEProgramCompletionIndicator = " + ProgramCompletionIndicator + ", " +
                "LearningModalityProgramNumber = '" + MySqlHelper.EscapeString(LearningModalityProgramNumber) + "', " +
                "Rule18Location = " + Rule18Location + ", " +
                "BiliteracySealLanguageCode = " + BiliteracyLanguage + ", " +
                "ReasonExited = '" + MySqlHelper.EscapeString(reasonExited) + "' , " +
                "BeginDate = " + Begin_Date + " , " +
                "EndDate = " + End_Date + " , " +
                "UpdateDate=Now() " +
                "WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = '" + MySqlHelper.EscapeString(AutoSequenceID) + "';");

            string nextServerYearPostFix = string.Format("{0:00}{1:00}", gradYear % 100, (gradYear + 1) % 100);
        }
        else
        {
            // On a mismatch, nothing is written to ProgramHistory; the user is alerted and the
            // list is reloaded.
            string oldValMessageScript = "";
            oldValMessageScript += "<script language='javascript'>";
            oldValMessageScript += " alert('The data has already been updated by another user.'); ";
            oldValMessageScript += "</script>";
            // The script already includes its own script tags, hence false for addScriptTags.
            // Registration with the key concurrencyScript and the Page type adds the block only
            // once per request.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", oldValMessageScript, false);
            // Stores the rejected item's index in place of the -1 set at the start.
            hdn_concurrency_enrollment.Value = dataIndex.ToString();
            // Returning here keeps DisplayProgramHistory from being called a second time at the
            // end of the method.
            DisplayProgramHistory();
            return;
        }

        // Reloads after a successful write so the list shows the new values and the new UpdateDate
        // stamp.
        DisplayProgramHistory();
    }
    /// <summary>
    /// Before rendering, prepares the item being edited, then makes each item's program-specific
    /// controls visible only for the program codes that use them.
    /// </summary>
    protected void rlv_program_history_PreRender(object sender, EventArgs e)
    {
        short gradYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        {
            // Only the first edit item is passed to RowEditing, so at most one item is prepared
            // per render.
            if (rlv_program_history.EditItems.Count > 0)
            {
                RadListViewEditableItem editableItem = ((RadListViewDataItem)rlv_program_history.EditItems[0]) as RadListViewEditableItem;
                rlv_program_history_RowEditing(editableItem);

            }
            // View-mode items take their code from txt_program and edit-mode items from
            // txt_edit_program. Each branch looks up its own control IDs, so each ID must exist in
            // the matching template; otherwise FindControl returns null and setting Visible
            // throws.
            foreach (RadListViewDataItem item in rlv_program_history.Items)
            {
                if (item.IsInEditMode == false)
                {
                    string programCode = ((TextBox)item.FindControl("txt_program")).Text;
                    // Reason exited is shown for every code except LM, BSS, BSG, N and IRIP. For
                    // example, code 6 shows it and code LM hides it.
                    var hideReasonExited = true;
                    if (programCode == "LM" || programCode == "BSS" || programCode == "BSG" || programCode == "N" || programCode == "IRIP") { hideReasonExited = false; }

                    Label lbl_Head_reason_exited = (Label)item.FindControl("lbl_Head_reason_exited");
                    Label lbl_program_reason_exited = (Label)item.FindControl("lbl_program_reason_exited");
                    lbl_Head_reason_exited.Visible = hideReasonExited;
                    lbl_program_reason_exited.Visible = hideReasonExited;

                    // EarlyLearningSetting
                    Label lbl_Head_early_learning_setting = (Label)item.FindControl("lbl_Head_early_learning_setting");
                    Label lbl_early_learning_setting = (Label)item.FindControl("lbl_early_learning_setting");
                    // These are the same four early learning codes that RowUpdating checks; the
                    // two lists must stay in step or a saved value would be hidden, or a shown one
                    // never saved.
                    lbl_Head_early_learning_setting.Visible = programCode == "14" || programCode == "44" || programCode == "2020_14" || programCode == "2020_44";
                    lbl_early_learning_setting.Visible = programCode == "14" || programCode == "44" || programCode == "2020_14" || programCode == "2020_44";

                    // Title I Services
                    Label lbl_Head_title_I_service = (Label)item.FindControl("lbl_Head_title_I_service");
                    Label lbl_title_I_service = (Label)item.FindControl("lbl_title_I_service");
                    lbl_Head_title_I_service.Visible = programCode == "54";
                    lbl_title_I_service.Visible = programCode == "54";

                    // Title I Participant
                    Label lbl_Head_title_I_participant = (Label)item.FindControl("lbl_Head_title_I_participant");
                    Label lbl_title_I_participant = (Label)item.FindControl("lbl_title_I_participant");
                    lbl_Head_title_I_participant.Visible = programCode == "54";
                    lbl_title_I_participant.Visible = programCode == "54";


                    //unaccompanied youth
                    Label lbl_Head_unaccompanied_youth = (Label)item.FindControl("lbl_Head_unaccompanied_youth");
                    CheckBox cb_Head_unaccompanied_youth = (CheckBox)item.FindControl("cb_Head_unaccompanied_youth");
                    // Code 99 shows both unaccompanied youth and night-time residence.
                    lbl_Head_unaccompanied_youth.Visible = programCode == "99";
                    cb_Head_unaccompanied_youth.Visible = programCode == "99";

                    // primary night time residence
                    Label lbl_Head_primary_night_time_residence = (Label)item.FindControl("lbl_Head_primary_night_time_residence");
                    Label lbl_primary_night_time_residence = (Label)item.FindControl("lbl_primary_night_time_residence");
                    lbl_Head_primary_night_time_residence.Visible = programCode == "99";
                    lbl_primary_night_time_residence.Visible = programCode == "99";

                    // Learning Nodality Program
                    Label lbl_Head_learning_modality = (Label)item.FindControl("lbl_Head_learning_modality");
                    Label lbl_learning_modality = (Label)item.FindControl("lbl_learning_modality");
                    // Only LM shows learning modality and only 37 shows Rule 18 location, the same
                    // codes the update handler reads.
                    lbl_Head_learning_modality.Visible = programCode == "LM";
                    lbl_learning_modality.Visible = programCode == "LM";

                    // Rule 18 Location
                    Label lbl_Head_rule_18_location = (Label)item.FindControl("lbl_Head_rule_18_location");
                    Label lbl_rule_18_location = (Label)item.FindControl("lbl_rule_18_location");
                    lbl_Head_rule_18_location.Visible = programCode == "37";
                    lbl_rule_18_location.Visible = programCode == "37";

                    // primary program
                    Label lbl_Head_primary_program = (Label)item.FindControl("lbl_Head_primary_program");
                    CheckBox cb_Head_primary_program = (CheckBox)item.FindControl("cb_Head_primary_program");
                    // Code 6 shows all five related items: primary program, completion, career
                    // pathway, technical skill attainment and participation level.
                    lbl_Head_primary_program.Visible = programCode == "6";
                    cb_Head_primary_program.Visible = programCode == "6";

                    // Program Completion Indicator
                    Label lbl_Head_program_completion = (Label)item.FindControl("lbl_Head_program_completion");
                    CheckBox cb_Head_program_completion = (CheckBox)item.FindControl("cb_Head_program_completion");
                    lbl_Head_program_completion.Visible = programCode == "6";
                    cb_Head_program_completion.Visible = programCode == "6";

                    // career pathway
                    Label lbl_Head_career_pathway = (Label)item.FindControl("lbl_Head_career_pathway");
                    Label lbl_career_pathway = (Label)item.FindControl("lbl_career_pathway");
                    lbl_Head_career_pathway.Visible = programCode == "6";
                    lbl_career_pathway.Visible = programCode == "6";

                    // TechnicalSkillAttainment
                    Label lbl_Head_tech_skill_attainment = (Label)item.FindControl("lbl_Head_tech_skill_attainment");
                    Label lbl_tech_skill_attainment = (Label)item.FindControl("lbl_tech_skill_attainment");
                    lbl_Head_tech_skill_attainment.Visible = programCode == "6";
                    lbl_tech_skill_attainment.Visible = programCode == "6";

                    //ProgramParticipationLevel
                    Label lbl_Head_program_participation_level = (Label)item.FindControl("lbl_Head_program_participation_level");
                    Label lbl_program_participation_level = (Label)item.FindControl("lbl_program_participation_level");
                    lbl_Head_program_participation_level.Visible = programCode == "6";
                    lbl_program_participation_level.Visible = programCode == "6";

                    // Biliteracy Seal
                    Label lbl_biliteracy_language_label = (Label)item.FindControl("lbl_biliteracy_language_label");
                    // The value label is looked up under the ID lbl_lbl_biliteracy_language, so
                    // the view template must use that exact ID.
                    Label lbl_biliteracy_language = (Label)item.FindControl("lbl_lbl_biliteracy_language");
                    lbl_biliteracy_language_label.Visible = programCode == "BSS" || programCode == "BSG";
                    lbl_biliteracy_language.Visible = programCode == "BSS" || programCode == "BSG";

                }
                else
                {
                    // editing
                    string programCode = ((TextBox)item.FindControl("txt_edit_program")).Text;
                    // Applies the same reason-exited rule as view mode to the edit header and its
                    // dropdown.
                    var hideReasonExited = true;
                    if(programCode == "LM" || programCode == "BSS" || programCode == "BSG" || programCode == "N" || programCode == "IRIP") { hideReasonExited = false;  }
                    Label lbl_Head_Edit_reason_exited = (Label)item.FindControl("lbl_Head_Edit_reason_exited");
                    DropDownList ddl_program_reason_exited = (DropDownList)item.FindControl("ddl_program_reason_exited");
                    lbl_Head_Edit_reason_exited.Visible = hideReasonExited;
                    ddl_program_reason_exited.Visible = hideReasonExited;

                    // EarlyLearningSetting
                    Label lbl_Head_Edit_early_learning_setting = (Label)item.FindControl("lbl_Head_Edit_early_learning_setting");
                    DropDownList ddl_early_learning_setting = (DropDownList)item.FindControl("ddl_early_learning_setting");
                    // In edit mode, the controls made visible here are the same ones RowUpdating
                    // reads, under the same code conditions.
                    lbl_Head_Edit_early_learning_setting.Visible = programCode == "14" || programCode == "44" || programCode == "2020_14" || programCode == "2020_44";
                    ddl_early_learning_setting.Visible = programCode == "14" || programCode == "44" || programCode == "2020_14" || programCode == "2020_44";

                    // Title I Services
                    Label lbl_Head_Edit_title_I_service = (Label)item.FindControl("lbl_Head_Edit_title_I_service");
                    RadComboBox rcb_title_I_services = (RadComboBox)item.FindControl("rcb_title_I_services");
                    lbl_Head_Edit_title_I_service.Visible = programCode == "54";
                    rcb_title_I_services.Visible = programCode == "54";

                    // Title I Participant
                    Label lbl_Head_Edit_title_I_participant = (Label)item.FindControl("lbl_Head_Edit_title_I_participant");
                    DropDownList ddl_title_I_participant = (DropDownList)item.FindControl("ddl_title_I_participant");
                    lbl_Head_Edit_title_I_participant.Visible = programCode == "54";
                    ddl_title_I_participant.Visible = programCode == "54";

                    // unaccompanied youth
                    Label lbl_Head_Edit_unaccompanied_youth = (Label)item.FindControl("lbl_Head_Edit_unaccompanied_youth");
                    CheckBox cb_unaccompanied_youth = (CheckBox)item.FindControl("cb_unaccompanied_youth");
                    lbl_Head_Edit_unaccompanied_youth.Visible = programCode == "99";
                    cb_unaccompanied_youth.Visible = programCode == "99";

                    // primary night time residence
                    Label lbl_Head_Edit_primary_night_time_residence = (Label)item.FindControl("lbl_Head_Edit_primary_night_time_residence");
                    DropDownList ddl_primary_night_time_residence = (DropDownList)item.FindControl("ddl_primary_night_time_residence");
                    lbl_Head_Edit_primary_night_time_residence.Visible = programCode == "99";
                    ddl_primary_night_time_residence.Visible = programCode == "99";

                    // Learning Nodality Program
                    Label lbl_Head_Edit_learning_modality = (Label)item.FindControl("lbl_Head_Edit_learning_modality");
                    DropDownList ddl_learning_modality = (DropDownList)item.FindControl("ddl_learning_modality");
                    lbl_Head_Edit_learning_modality.Visible = programCode == "LM";
                    ddl_learning_modality.Visible = programCode == "LM";

                    // Rule 18 Location
                    Label lbl_Head_Edit_rule_18_location = (Label)item.FindControl("lbl_Head_Edit_rule_18_location");
                    DropDownList ddl_rule_18_location = (DropDownList)item.FindControl("ddl_rule_18_location");
                    lbl_Head_Edit_rule_18_location.Visible = programCode == "37";
                    ddl_rule_18_location.Visible = programCode == "37";

                    // primary program
                    Label lbl_Head_Edit_primary_program = (Label)item.FindControl("lbl_Head_Edit_primary_program");
                    CheckBox cb_primary_program = (CheckBox)item.FindControl("cb_primary_program");
                    lbl_Head_Edit_primary_program.Visible = programCode == "6";
                    cb_primary_program.Visible = programCode == "6";

                    // Program Completion Indicator
                    Label lbl_Head_Edit_program_completion = (Label)item.FindControl("lbl_Head_Edit_program_completion");
                    CheckBox cb_program_completion = (CheckBox)item.FindControl("cb_program_completion");
                    lbl_Head_Edit_program_completion.Visible = programCode == "6";
                    cb_program_completion.Visible = programCode == "6";

                    // career pathway
                    Label lbl_Head_Edit_career_pathway = (Label)item.FindControl("lbl_Head_Edit_career_pathway");
                    DropDownList ddl_career_pathway = (DropDownList)item.FindControl("ddl_career_pathway");
                    lbl_Head_Edit_career_pathway.Visible = programCode == "6";
                    ddl_career_pathway.Visible = programCode == "6";

                    // TechnicalSkillAttainment
                    Label lbl_Head_Edit_tech_skill_attainment = (Label)item.FindControl("lbl_Head_Edit_tech_skill_attainment");
                    DropDownList ddl_tech_skill_attainment = (DropDownList)item.FindControl("ddl_tech_skill_attainment");
                    lbl_Head_Edit_tech_skill_attainment.Visible = programCode == "6";
                    ddl_tech_skill_attainment.Visible = programCode == "6";

                    //ProgramParticipationLevel
                    Label lbl_Head_Edit_program_participation_level = (Label)item.FindControl("lbl_Head_Edit_program_participation_level");
                    DropDownList ddl_program_participation_level = (DropDownList)item.FindControl("ddl_program_participation_level");
                    lbl_Head_Edit_program_participation_level.Visible = programCode == "6";
                    ddl_program_participation_level.Visible = programCode == "6";

                    // Biliteracy Seal
                    Label lbl_biliteracy_seal = (Label)item.FindControl("lbl_biliteracy_seal");
                    RadComboBox wc_biliteracy_seal = (RadComboBox)item.FindControl("wc_biliteracy_seal");
                    lbl_biliteracy_seal.Visible = programCode == "BSS" || programCode == "BSG";
                    wc_biliteracy_seal.Visible = programCode == "BSS" || programCode == "BSG";

                    // hide/unhide reason exited based on program code
                    DropDownList ddl_program = (DropDownList)item.FindControl("ddl_program");
                    // The visibility set above reflects only the code at render time. This
                    // onchange handler passes the dropdown's ClientID to
                    // ShowHideProgramHistoryItems so the page can react when the user picks
                    // another program before posting back.
                    ddl_program.Attributes.Add("onchange", "ShowHideProgramHistoryItems('" + ddl_program.ClientID + "')");
                }
            }
        }
    }
    protected void rlv_program_history_RowDelete(RadListViewDataItem row)
    {
        string tablename = "ProgramHistory";

        // The same AutoSequenceID keys both the ProgramHistory row and its student_titleI_services
        // children.
        string AutoSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;

        int HistoryRowcount = rlv_program_history.Items.Count;

        // The parent row is deleted first. If this statement throws, none of the later steps run
        // and control goes to the catch.
        string deleteProgramHistory = "DELETE FROM " + tablename + " WHERE " +
            "StuRefNum = " + pStuRefNum + " AND AutoSequenceID = '" + MySqlHelper.EscapeString(AutoSequenceID) + "';";
        try
        {
            DataAccess.RunNonQueryTransaction(deleteProgramHistory);

            short gradYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            // Same postfix as in the update, e.g. 2023 gives "2324", used to select the reporting
            // year for RalvoBex.
            string nextServerYearPostFix = string.Format("{0:00}{1:00}", gradYear % 100, (gradYear + 1) % 100);
            // ralvobex logging thread_safe
            if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, nextServerYearPostFix) == true)
            {
                // The connection is passed to the state ID lookup and to the event logger.
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                // Expects a CurrentUserSettings object in session under currUserObject. If it is
                // missing, the null reference lands in the catch below.
                string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                DataTable dt_readerInfo = new DataTable();
                string schoolState = Lic_Specs.CurrentBuildingSpecs().lic_State;

                // The state ID is looked up for the postfix year, then logged as an UPDATE/SPA
                // event with the user name and a description of the deletion.
                string stateID = DalmeVia.Utilities.GetStateIdFromRefNum(conn, pStuRefNum, nextServerYearPostFix, schoolState);
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE", "SPA", true, stateID, pStuRefNum, user, nextServerYearPostFix, "Student Data - Delete Program History: ");

            }

            string tableTitleIServices = "student_titleI_services";
            // Only child rows for the current YearAsOfFall are removed. This runs after the
            // logging, so an exception there leaves these rows in place and skips the reload.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tableTitleIServices + " WHERE YearAsOfFall = " + gradYear + " AND StuRefNum = " + pStuRefNum + " AND ParentAutosequenceID = '" + MySqlHelper.EscapeString(AutoSequenceID) + "';");

            DisplayProgramHistory();
        }
        catch
        {
            short databaseErrCode = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;
            int databaseErrNumber = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string databaseErrMessage = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string databaseErrStackTrace = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string databaseErrSource = SolviVex.DataAccess_thread_safe.DatabaseSource;
            // Any exception in the try block, from either delete or from the logging, ends here.
            // The user gets an alert and the list is not reloaded.
            string oldValMessageScript = "";
            oldValMessageScript += "<script language='javascript'>";
            oldValMessageScript += "alert('There was an error while trying to delete this Program History row.  Please see error log file.'); ";
            oldValMessageScript += "</script>";
            // The key DeleteHistory keeps this alert from being registered twice in one request.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteHistory", oldValMessageScript, false);
        }
    }
}
