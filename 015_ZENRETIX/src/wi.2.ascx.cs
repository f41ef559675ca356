/*
 * Shows and edits one student's program-history records in a Telerik RadListView inside an ASP.NET
 * user control. DisplayProgramHistory loads the records for the student and the session's school
 * year, binds them, and then sets, item by item, which heading and value controls are visible for
 * that item's program code. rlv_program_history_ItemCommand sends Edit, Delete, Update and Cancel
 * to their handlers. An Update goes to rlv_program_history_RowUpdating, which collects the values
 * that belong to the chosen program code, compares the record's stored UpdateDate with the one the
 * page showed, checks the dates against the school-year window, writes inside a transaction and
 * may log an event. Several values are shared across these calls: the session keys schoolSpecsYear
 * and currentSQLYear, the pStuRefNum and privilege fields, and the hdn_concurrency_enrollment
 * field.
 */
using System;
using System.Data;
using System.Web.UI;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using MySql.Data.MySqlClient;
using DalmeVia;
using TelmeLio;
using PelvoDex;
using PrireTia;
using GalmeNia;
using PrinoTec;

public partial class controls_student_data_wi : System.Web.UI.UserControl {
    /// <summary>
    /// Rereads the student's records from the database on every call that gets past the table
    /// check, so the list shows stored data rather than posted values. The Edit, Cancel and Update
    /// paths all call it after they change state, and it always clears edit mode before it sets
    /// visibility.
    /// </summary>
    protected void DisplayProgramHistory() {
        // The existence of this table is checked only when the specs year is before 2025. From
        // 2025 on the check is skipped entirely.
        string tmpTableName = "static_programs_cte_careerPathway_ralvobex_wi";
        BuildingSpecs lic_specs = Lic_Specs.CurrentBuildingSpecs();
        // Convert.ToInt16 of a missing session value returns 0. A missing year is therefore
        // treated as year 0, which is below 2025 and takes the table-existence branch.
        short tmpSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (tmpSpecsYear < 2025) {
            // If the table is missing and the profile is "Public", the method returns before
            // binding. The list keeps whatever it last rendered and the user only sees the alert.
            if (!SqlGenericFunctions.TableExists(tmpTableName) && Common.GetWisconsinRalvoBexProfile()=="Public") {
                ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('You must update your career pathway table by using Wisconsin - WISEdata - Update Tables and select Update Career Pathways option'); </script>", false);
                return;
            }
        }
        // The SQL year comes from the session as a string, and the state code is fixed to "WI".
        // sensitive_Privs is passed through to the query helper as is.
        DataTable tmpTable = PelvoDex.ProgramHistory.GetAllRecordsForStudent(HttpContext.Current.Session["currentSQLYear"].ToString(), pStuRefNum, "WI", sensitive_Privs);
        rlv_program_history.DataSource = tmpTable;
        rlv_program_history.DataBind();
        // Clearing EditIndexes before Rebind puts every item back in read mode. The Edit command
        // depends on this, because it calls this method first and only then flags a single item
        // for editing.
        rlv_program_history.EditIndexes.Clear();
        rlv_program_history.Rebind();
        // The header gets a highlighted span only when at least one record exists. Otherwise
        // Style.Clear removes any inline style set earlier, so an emptied list does not keep the
        // highlight.
        if (tmpTable.Rows.Count > 0) {
            div_program_history_header.InnerHtml = "<span style='background:#f2d671'>Programs</span>";
        } else {
            div_program_history_header.Style.Clear();
            div_program_history_header.InnerHtml = "Programs";
        }

        // Only a stateRpt_Privs value of exactly 2 hides the Edit and Delete buttons. Any other
        // value leaves them as the markup set them. Only RadListViewDataItem entries are touched
        // here.
        if (stateRpt_Privs == 2) {
            foreach (RadListViewDataItem item in rlv_program_history.Items) {
                item.FindControl("btnEdit").Visible = false;
                item.FindControl("btnDelete").Visible = false;
            }
        }

        // Read-mode items take their code from txt_program, and edit-mode items take it from
        // txt_edit_program. Every test is exact, case-sensitive string equality, so a code such as
        // "cte" matches no field group and every optional field stays hidden. MIGRANT fields are
        // toggled only in read mode.
        foreach (RadListViewItem item in rlv_program_history.Items) {
            if (!item.IsInEditMode) { //we are fixing the label display here because the Text property in markup doesn't reference the currently item properly
                //label and value visibility handling
                string cur_program = ((TextBox)item.FindControl("txt_program")).Text;
                // Each optional field comes as a pair of a heading (lbl_Head_*) and a value
                // control, and both members of the pair always get the same visibility.
                Label lbl_Head_liep_program_service = (Label)item.FindControl("lbl_Head_liep_program_service");
                Label lbl_liep_program_service = (Label)item.FindControl("lbl_liep_program_service");
                // Example: for cur_program "H", the unaccompanied-youth checkbox and the
                // night-time-residence pair show, and the LIEP, LM, CTE, SLIPA and other groups
                // are hidden.
                lbl_Head_liep_program_service.Visible = (cur_program == "LIEP");
                lbl_liep_program_service.Visible = (cur_program == "LIEP");
                CheckBox cb_Head_unaccompanied_youth = (CheckBox)item.FindControl("cb_Head_unaccompanied_youth");
                Label lbl_Head_unaccompanied_youth = (Label)item.FindControl("lbl_Head_unaccompanied_youth");
                cb_Head_unaccompanied_youth.Visible = (cur_program == "H");
                lbl_Head_unaccompanied_youth.Visible = (cur_program == "H");
                Label lbl_Head_primary_night_time_residence = (Label)item.FindControl("lbl_Head_primary_night_time_residence");
                Label lbl_primary_night_time_residence = (Label)item.FindControl("lbl_primary_night_time_residence");
                lbl_Head_primary_night_time_residence.Visible = (cur_program == "H");
                lbl_primary_night_time_residence.Visible = (cur_program == "H");
                Label lbl_Head_learning_modality = (Label)item.FindControl("lbl_Head_learning_modality");
                Label lbl_learning_modality = (Label)item.FindControl("lbl_learning_modality");
                lbl_Head_learning_modality.Visible = (cur_program == "LM");
                lbl_learning_modality.Visible = (cur_program == "LM");
                // The single code "CTE" turns on six pairs: career pathway, IAC code and the four
                // program areas.
                Label lbl_Head_career_pathway = (Label)item.FindControl("lbl_Head_career_pathway");
                Label lbl_career_pathway = (Label)item.FindControl("lbl_career_pathway");
                lbl_Head_career_pathway.Visible = (cur_program == "CTE");
                lbl_career_pathway.Visible = (cur_program == "CTE");
                Label lbl_Head_iac_code = (Label)item.FindControl("lbl_Head_iac_code");
                Label lbl_iac_code = (Label)item.FindControl("lbl_iac_code");
                lbl_Head_iac_code.Visible = (cur_program == "CTE");
                lbl_iac_code.Visible = (cur_program == "CTE");
                Label lbl_Head_program_area_1 = (Label)item.FindControl("lbl_Head_program_area_1");
                Label lbl_program_area_1 = (Label)item.FindControl("lbl_program_area_1");
                lbl_Head_program_area_1.Visible = (cur_program == "CTE");
                lbl_program_area_1.Visible = (cur_program == "CTE");
                Label lbl_Head_program_area_2 = (Label)item.FindControl("lbl_Head_program_area_2");
                Label lbl_program_area_2 = (Label)item.FindControl("lbl_program_area_2");
                lbl_Head_program_area_2.Visible = (cur_program == "CTE");
                lbl_program_area_2.Visible = (cur_program == "CTE");
                Label lbl_Head_program_area_3 = (Label)item.FindControl("lbl_Head_program_area_3");
                Label lbl_program_area_3 = (Label)item.FindControl("lbl_program_area_3");
                lbl_Head_program_area_3.Visible = (cur_program == "CTE");
                lbl_program_area_3.Visible = (cur_program == "CTE");
                Label lbl_Head_program_area_4 = (Label)item.FindControl("lbl_Head_program_area_4");
                Label lbl_program_area_4 = (Label)item.FindControl("lbl_program_area_4");
                lbl_Head_program_area_4.Visible = (cur_program == "CTE");
                lbl_program_area_4.Visible = (cur_program == "CTE");
                Label lbl_Head_nccep_program_type = (Label)item.FindControl("lbl_Head_nccep_program_type");
                Label lbl_nccep_program_type = (Label)item.FindControl("lbl_nccep_program_type");
                // NCCEP and WBL share one field group. For specs year 2024 or later the heading
                // text becomes "WBL Program"; for 2023 or earlier it keeps its markup text. The
                // text is changed even when the heading is hidden.
                lbl_Head_nccep_program_type.Visible = (cur_program == "NCCEP" || cur_program == "WBL");
                if (tmpSpecsYear >= 2024) {
                    lbl_Head_nccep_program_type.Text = "WBL Program";
                }
                lbl_nccep_program_type.Visible = (cur_program == "NCCEP" || cur_program == "WBL");
                Label lbl_Head_ccep_program_type = (Label)item.FindControl("lbl_Head_ccep_program_type");
                // The CCEP and IRC heading follows the same year rule. With specs year 2024 it
                // reads "IRC Program"; with 2023 it keeps the markup text.
                if (tmpSpecsYear >= 2024) {
                    lbl_Head_ccep_program_type.Text = "IRC Program";
                }
                Label lbl_ccep_program_type = (Label)item.FindControl("lbl_ccep_program_type");
                lbl_Head_ccep_program_type.Visible = (cur_program == "CCEP" || cur_program == "IRC");
                lbl_ccep_program_type.Visible = (cur_program == "CCEP" || cur_program == "IRC");
                // The certificated program status pair appears for the same two codes as the
                // CCEP/IRC program type, CCEP and IRC.
                Label lbl_Head_certificated_program_status = (Label)item.FindControl("lbl_Head_certificated_program_status");
                Label lbl_certificated_program_status = (Label)item.FindControl("lbl_certificated_program_status");
                lbl_Head_certificated_program_status.Visible = (cur_program == "CCEP" || cur_program == "IRC");
                lbl_certificated_program_status.Visible = (cur_program == "CCEP" || cur_program == "IRC");
                Label lbl_Head_career_pathway_status = (Label)item.FindControl("lbl_Head_career_pathway_status");
                Label lbl_career_pathway_status = (Label)item.FindControl("lbl_career_pathway_status");
                // The career pathway status pair is shown only for SERCPP.
                lbl_Head_career_pathway_status.Visible = (cur_program == "SERCPP");
                lbl_career_pathway_status.Visible = (cur_program == "SERCPP");
                // SLIPA has two groups: a checkbox with its label for the primary service, and a
                // heading with a value for the instruction service.
                CheckBox cb_slipa_language_instruction_primary_service = (CheckBox)item.FindControl("cb_slipa_language_instruction_primary_service");
                Label lbl_slipa_language_instruction_primary_service = (Label)item.FindControl("lbl_slipa_language_instruction_primary_service");
                cb_slipa_language_instruction_primary_service.Visible = (cur_program == "SLIPA");
                lbl_slipa_language_instruction_primary_service.Visible = (cur_program == "SLIPA");
                Label lbl_Head_slipa_language_instruction_service = (Label)item.FindControl("lbl_Head_slipa_language_instruction_service");
                Label lbl_slipa_language_instruction_service = (Label)item.FindControl("lbl_slipa_language_instruction_service");
                lbl_Head_slipa_language_instruction_service.Visible = (cur_program == "SLIPA");
                lbl_slipa_language_instruction_service.Visible = (cur_program == "SLIPA");
                ((Label)item.FindControl("lbl_Head_PriorityForServices")).Visible = (cur_program == "MIGRANT");
                ((Label)item.FindControl("lbl_PriorityForServices")).Visible = (cur_program == "MIGRANT");
                ((Label)item.FindControl("lbl_Head_QualifyingArrivalDate")).Visible = (cur_program == "MIGRANT");
                ((Label)item.FindControl("lbl_QualifyingArrivalDate")).Visible = (cur_program == "MIGRANT");
                ((Label)item.FindControl("lbl_Head_EligibilityExpirationDate")).Visible = (cur_program == "MIGRANT");
                ((Label)item.FindControl("lbl_EligibilityExpirationDate")).Visible = (cur_program == "MIGRANT");
                ((Label)item.FindControl("lbl_Head_LastQualifyingMove")).Visible = (cur_program == "MIGRANT");
                ((Label)item.FindControl("lbl_LastQualifyingMove")).Visible = (cur_program == "MIGRANT");
                ((Label)item.FindControl("lbl_Head_ContinuationOfServicesReasonDescription")).Visible = (cur_program == "MIGRANT");
                ((Label)item.FindControl("lbl_ContinuationOfServicesReasonDescription")).Visible = (cur_program == "MIGRANT");
            } else { //handles handling of edit mode
                //label and control visibility handling
                string cur_program = ((TextBox)item.FindControl("txt_edit_program")).Text;
                // Edit mode repeats the read-mode rules with dropdowns and checkboxes in place of
                // value labels. It does not rename the WBL or IRC headings and does not toggle any
                // MIGRANT controls.
                Label lbl_Head_Edit_liep_program_service = (Label)item.FindControl("lbl_Head_Edit_liep_program_service");
                DropDownList ddl_Edit_liep_program_service = (DropDownList)item.FindControl("ddl_liep_program_service");
                lbl_Head_Edit_liep_program_service.Visible = (cur_program == "LIEP");
                ddl_Edit_liep_program_service.Visible = (cur_program == "LIEP");
                // Both program-type text boxes are set to "0" on every display pass of an item in
                // edit mode. Any value they held before that pass is replaced.
                TextBox tmpTextBoxNCC = (TextBox)item.FindControl("txt_nccep_program_type");
                TextBox tmpTextBoxCCEP = (TextBox)item.FindControl("txt_ccep_program_type");
                tmpTextBoxNCC.Text = "0";
                tmpTextBoxCCEP.Text = "0";
                // The edit checkbox is cb_unaccompanied_youth, without the "Head" prefix used in
                // read mode. rlv_program_history_RowUpdating reads this same ID.
                CheckBox cb_Edit_unaccompanied_youth = (CheckBox)item.FindControl("cb_unaccompanied_youth");
                Label lbl_Head_Edit_unaccompanied_youth = (Label)item.FindControl("lbl_Head_Edit_unaccompanied_youth");
                cb_Edit_unaccompanied_youth.Visible = (cur_program == "H");
                lbl_Head_Edit_unaccompanied_youth.Visible = (cur_program == "H");
                Label lbl_Head_Edit_primary_night_time_residence = (Label)item.FindControl("lbl_Head_Edit_primary_night_time_residence");
                DropDownList ddl_Edit_primary_night_time_residence = (DropDownList)item.FindControl("ddl_primary_night_time_residence");
                lbl_Head_Edit_primary_night_time_residence.Visible = (cur_program == "H");
                ddl_Edit_primary_night_time_residence.Visible = (cur_program == "H");
                Label lbl_Head_Edit_learning_modality = (Label)item.FindControl("lbl_Head_Edit_learning_modality");
                DropDownList ddl_Edit_learning_modality = (DropDownList)item.FindControl("ddl_learning_modality");
                lbl_Head_Edit_learning_modality.Visible = (cur_program == "LM");
                ddl_Edit_learning_modality.Visible = (cur_program == "LM");
                Label lbl_Head_Edit_career_pathway = (Label)item.FindControl("lbl_Head_Edit_career_pathway");
                DropDownList ddl_Edit_career_pathway = (DropDownList)item.FindControl("ddl_career_pathway");
                lbl_Head_Edit_career_pathway.Visible = (cur_program == "CTE");
                ddl_Edit_career_pathway.Visible = (cur_program == "CTE");
                Label lbl_Head_Edit_iac_code = (Label)item.FindControl("lbl_Head_Edit_iac_code");
                DropDownList ddl_Edit_iac_code = (DropDownList)item.FindControl("ddl_iac_code");
                lbl_Head_Edit_iac_code.Visible = (cur_program == "CTE");
                ddl_Edit_iac_code.Visible = (cur_program == "CTE");
                Label lbl_Head_Edit_program_area_1 = (Label)item.FindControl("lbl_Head_Edit_program_area_1");
                DropDownList ddl_Edit_program_area_1 = (DropDownList)item.FindControl("ddl_program_area_1");
                lbl_Head_Edit_program_area_1.Visible = (cur_program == "CTE");
                ddl_Edit_program_area_1.Visible = (cur_program == "CTE");
                Label lbl_Head_Edit_program_area_2 = (Label)item.FindControl("lbl_Head_Edit_program_area_2");
                DropDownList ddl_Edit_program_area_2 = (DropDownList)item.FindControl("ddl_program_area_2");
                lbl_Head_Edit_program_area_2.Visible = (cur_program == "CTE");
                ddl_Edit_program_area_2.Visible = (cur_program == "CTE");
                Label lbl_Head_Edit_program_area_3 = (Label)item.FindControl("lbl_Head_Edit_program_area_3");
                DropDownList ddl_Edit_program_area_3 = (DropDownList)item.FindControl("ddl_program_area_3");
                lbl_Head_Edit_program_area_3.Visible = (cur_program == "CTE");
                ddl_Edit_program_area_3.Visible = (cur_program == "CTE");
                Label lbl_Head_Edit_program_area_4 = (Label)item.FindControl("lbl_Head_Edit_program_area_4");
                DropDownList ddl_Edit_program_area_4 = (DropDownList)item.FindControl("ddl_program_area_4");
                lbl_Head_Edit_program_area_4.Visible = (cur_program == "CTE");
                ddl_Edit_program_area_4.Visible = (cur_program == "CTE");
                Label lbl_Head_Edit_nccep_program_type = (Label)item.FindControl("lbl_Head_Edit_nccep_program_type");
                DropDownList ddl_Edit_nccep_program_type = (DropDownList)item.FindControl("ddl_nccep_program_type");
                // NCCEP and WBL share one dropdown. rlv_program_history_RowUpdating stores its
                // value in the same ProgramType column that the CCEP/IRC dropdown also feeds.
                lbl_Head_Edit_nccep_program_type.Visible = (cur_program == "NCCEP" || cur_program == "WBL");
                ddl_Edit_nccep_program_type.Visible = (cur_program == "NCCEP" || cur_program == "WBL");
                Label lbl_Head_Edit_ccep_program_type = (Label)item.FindControl("lbl_Head_Edit_ccep_program_type");
                DropDownList ddl_Edit_ccep_program_type = (DropDownList)item.FindControl("ddl_ccep_program_type");
                lbl_Head_Edit_ccep_program_type.Visible = (cur_program == "CCEP" || cur_program == "IRC");
                ddl_Edit_ccep_program_type.Visible = (cur_program == "CCEP" || cur_program == "IRC");
                Label lbl_Head_Edit_certificated_program_status = (Label)item.FindControl("lbl_Head_Edit_certificated_program_status");
                DropDownList ddl_Edit_certificated_program_status = (DropDownList)item.FindControl("ddl_certificated_program_status");
                lbl_Head_Edit_certificated_program_status.Visible = (cur_program == "CCEP" || cur_program == "IRC");
                ddl_Edit_certificated_program_status.Visible = (cur_program == "CCEP" || cur_program == "IRC");
                Label lbl_Head_Edit_career_pathway_status = (Label)item.FindControl("lbl_Head_Edit_career_pathway_status");
                DropDownList ddl_Edit_career_pathway_status = (DropDownList)item.FindControl("ddl_career_pathway_status");
                lbl_Head_Edit_career_pathway_status.Visible = (cur_program == "SERCPP");
                ddl_Edit_career_pathway_status.Visible = (cur_program == "SERCPP");
                // This checkbox ID is the same as in the read-mode branch. FindControl searches
                // the current item, so it finds whichever template is rendered, and
                // rlv_program_history_RowUpdating reads it by the same ID.
                CheckBox cb_Edit_slipa_language_instruction_primary_service = (CheckBox)item.FindControl("cb_slipa_language_instruction_primary_service");
                Label lbl_Head_Edit_slipa_language_instruction_primary_service = (Label)item.FindControl("lbl_Head_Edit_slipa_language_instruction_primary_service");
                cb_Edit_slipa_language_instruction_primary_service.Visible = (cur_program == "SLIPA");
                lbl_Head_Edit_slipa_language_instruction_primary_service.Visible = (cur_program == "SLIPA");
                Label lbl_Head_Edit_slipa_language_instruction_service = (Label)item.FindControl("lbl_Head_Edit_slipa_language_instruction_service");
                DropDownList ddl_Edit_slipa_language_instruction_service = (DropDownList)item.FindControl("ddl_slipa_language_instruction_service");
                lbl_Head_Edit_slipa_language_instruction_service.Visible = (cur_program == "SLIPA");
                ddl_Edit_slipa_language_instruction_service.Visible = (cur_program == "SLIPA");
            }
        }
        // Update() re-renders this panel's content in the asynchronous postback response, so the
        // visibility changes above reach the browser.
        update_panel_program_history.Update();
    }

    /// <summary>
    /// Copies the newly chosen program code into the item's txt_edit_program. The next
    /// DisplayProgramHistory pass reads that box to decide which edit fields show. This handler
    /// does not call that method itself.
    /// </summary>
    protected void ddl_program_selectedIndexChanged(object sender, EventArgs e) {
        DropDownList ind = (DropDownList)sender;
        string sel = ind.SelectedValue;
        // The cast requires the dropdown's NamingContainer to be a RadListViewEditableItem. A
        // dropdown placed inside a different naming container would make this line throw.
        TextBox tb = (TextBox)((Telerik.Web.UI.RadListViewEditableItem)ind.NamingContainer).FindControl("txt_edit_program");
        tb.Text = sel;
    }
    /// <summary>
    /// Routes list commands by CommandName using exact, case-sensitive comparison. A name other
    /// than Edit, Delete, Update or Cancel does nothing after the initial cast.
    /// </summary>
    protected void rlv_program_history_ItemCommand(object sender, RadListViewCommandEventArgs e) {
        // This cast runs before any command is matched, so every command that reaches this handler
        // must come from a RadListViewDataItem.
        RadListViewDataItem CurrentRow = (RadListViewDataItem)e.ListViewItem;
        if (e.CommandName.ToString().Equals("Edit")) {
            // Rebinding first drops any other item out of edit mode. Setting Edit and rebinding
            // again then leaves only the clicked item editable.
            DisplayProgramHistory();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_program_history.Rebind();
        } else if (e.CommandName.ToString().Equals("Delete")) {
            // Deletion is handed to rlv_program_history_RowDelete along with the clicked row.
            rlv_program_history_RowDelete(CurrentRow);
        } else if (e.CommandName.ToString().Equals("Update")) {
            RadListViewEditableItem item = (RadListViewEditableItem)e.ListViewItem;
            // Update needs the editable item so that rlv_program_history_RowUpdating can read the
            // edit-template controls and cancel the event.
            rlv_program_history_RowUpdating(e, item);
        } else if (e.CommandName.ToString().Equals("Cancel")) {
            // Cancel simply redisplays. Because DisplayProgramHistory clears EditIndexes, any
            // unsaved edits are discarded.
            DisplayProgramHistory();
        }
    }
    /// <summary>
    /// Saves one edited record. It first resets the validation display, then reads the dates and
    /// the values for the chosen program code. Next it compares the stored UpdateDate with the one
    /// shown to the user, and only if they match does it validate the dates and update the row in a
    /// transaction. On success it may log an event and then redisplays. Every rejection sets
    /// Event.Canceled and returns before the update runs.
    /// </summary>
    protected void rlv_program_history_RowUpdating(RadListViewCommandEventArgs Event, Telerik.Web.UI.RadListViewEditableItem row) {
        // The table name is a constant that is concatenated into both SQL statements. All
        // user-supplied values go in as parameters.
        string strTableName = "ProgramHistory";
        long itemIndex = ((RadListViewDataItem)row).DataItemIndex;
        // The field is reset to "-1" on each attempt and receives the item's DataItemIndex only
        // when the concurrency check fails. Example: a stale save on the third item leaves "2".
        hdn_concurrency_enrollment.Value = "-1";
        // Hides any message left by a previous attempt, so an error is shown only when this
        // attempt fails.
        PlaceHolder ph_validation_message = (PlaceHolder)row.FindControl("ph_validation_message");
        ph_validation_message.Visible = false;
        Label lbl_date_issue = (Label)row.FindControl("lbl_date_issue");
        lbl_date_issue.Text = "";
        // The sequence label's text is used as the AutoSequenceID key in both the SELECT and the
        // UPDATE.
        string tmpSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;
        string tmpProgramBeginDate = ((TextBox)row.FindControl("txt_program_begin_date")).Text;
        string tmpProgramBeginDateWork = "";
        // A non-empty date is reformatted. The unquoted form goes into the *Work variable, which
        // is both parsed and sent as the parameter. The quoted form is only ever compared with
        // "NULL" to tell whether a date was given. An empty box becomes "NULL".
        if (tmpProgramBeginDate != "") {
            tmpProgramBeginDate = Common_thread_safe.ReformatDateForMySQL(tmpProgramBeginDate);
            tmpProgramBeginDateWork = tmpProgramBeginDate;
            tmpProgramBeginDate = "'" + tmpProgramBeginDate + "'";
        } else {
            tmpProgramBeginDate = "NULL";
        }
        string tmpProgramEndDate = ((TextBox)row.FindControl("txt_program_end_date")).Text;
        string tmpProgramEndDateWork = "";
        if (tmpProgramEndDate != "") {
            tmpProgramEndDate = Common_thread_safe.ReformatDateForMySQL(tmpProgramEndDate);
            tmpProgramEndDateWork = tmpProgramEndDate;
            tmpProgramEndDate = "'" + tmpProgramEndDate + "'";
            
        } else {
            tmpProgramEndDate = "NULL";
        }
        // These are the values written for fields the chosen code does not own: "0" for most, "NS"
        // for the LIEP service, "NA" for the SLIPA service and false for both flags. Example:
        // saving a record that changed from CTE to H writes "0" into the pathway, IAC code and all
        // four program areas.
        string tmpCTEPathway = "0";
        string tmpLIEPserv = "NS"; ;
        string tmpSlipaLanguageInstructionService = "NA"; ;
        string tmpPrimaryNightTimeResidence = "0";
        string tmpLearningModality = "0";
        string tmpIacCode = "0";
        string tmpProgramArea1 = "0";
        string tmpProgramArea2 = "0";
        string tmpProgramArea3 = "0";
        string tmpProgramArea4 = "0";
        string strCertificatedProgramStatus = "0";
        string strCareerPathwayStatus = "0";
        string tmpNCCProgramType = "0";
        bool tmpUnaccompaniedYouth = false;
        bool tmpSlipaLIP = false;
        // For specs year 2024, tmpSpecsYearPlus1 is 2025. Those two years bound the window from
        // 2024/07/01 to 2025/06/30.
        short tmpSpecsYear = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]));
        short tmpSpecsYearPlus1 = Convert.ToInt16(tmpSpecsYear + Convert.ToInt16(1));
        // The program code comes from the ddl_program dropdown itself, not from txt_edit_program.
        // The saved code and the fields read below therefore follow the current dropdown
        // selection.
        string tmpProgramType = ((DropDownList)row.FindControl("ddl_program")).SelectedValue;
        // Each control is looked up no matter what the code is, but its value is read only when
        // the code owns that field.
        DropDownList ddl_Edit_liep_program_service = (DropDownList)row.FindControl("ddl_liep_program_service");
        if (tmpProgramType == "LIEP") {
            tmpLIEPserv = ddl_Edit_liep_program_service.SelectedValue;
        }
        DropDownList ddl_Edit_slipa_language_instruction_service = (DropDownList)row.FindControl("ddl_slipa_language_instruction_service");
        if (tmpProgramType == "SLIPA") {
            tmpSlipaLanguageInstructionService = ddl_Edit_slipa_language_instruction_service.SelectedValue;
        }
        CheckBox cb_Edit_slipa_language_instruction_primary_service = (CheckBox)row.FindControl("cb_slipa_language_instruction_primary_service");
        if (tmpProgramType == "SLIPA") {
            tmpSlipaLIP = cb_Edit_slipa_language_instruction_primary_service.Checked;
        }
        DropDownList ddl_Edit_career_pathway = (DropDownList)row.FindControl("ddl_career_pathway");
        if (tmpProgramType == "CTE") {
            tmpCTEPathway = ddl_Edit_career_pathway.SelectedValue;
        }
        DropDownList ddl_Edit_iac_code = (DropDownList)row.FindControl("ddl_iac_code");
        if (tmpProgramType == "CTE") {
            tmpIacCode = ddl_Edit_iac_code.SelectedValue;
        }
        DropDownList ddl_Edit_program_area_1 = (DropDownList)row.FindControl("ddl_program_area_1");
        if (tmpProgramType == "CTE") {
            tmpProgramArea1 = ddl_Edit_program_area_1.SelectedValue;
        }
        DropDownList ddl_Edit_program_area_2 = (DropDownList)row.FindControl("ddl_program_area_2");
        if (tmpProgramType == "CTE") {
            tmpProgramArea2 = ddl_Edit_program_area_2.SelectedValue;
        }
        DropDownList ddl_Edit_program_area_3 = (DropDownList)row.FindControl("ddl_program_area_3");
        if (tmpProgramType == "CTE") {
            tmpProgramArea3 = ddl_Edit_program_area_3.SelectedValue;
        }
        DropDownList ddl_Edit_program_area_4 = (DropDownList)row.FindControl("ddl_program_area_4");
        if (tmpProgramType == "CTE") {
            tmpProgramArea4 = ddl_Edit_program_area_4.SelectedValue;
        }
        DropDownList ddl_Edit_nccep_program_type = (DropDownList)row.FindControl("ddl_nccep_program_type");
        if (tmpProgramType == "NCCEP" || tmpProgramType == "WBL") {
            tmpNCCProgramType = ddl_Edit_nccep_program_type.SelectedValue;
        }
        // NCCEP/WBL and CCEP/IRC both write tmpNCCProgramType, which becomes the ProgramType
        // column. A single code matches at most one of these branches.
        DropDownList ddl_Edit_ccep_program_type = (DropDownList)row.FindControl("ddl_ccep_program_type");
        if (tmpProgramType == "CCEP" || tmpProgramType == "IRC") {
            tmpNCCProgramType = ddl_Edit_ccep_program_type.SelectedValue;
        }
        DropDownList ddl_Edit_certificated_program_status = (DropDownList)row.FindControl("ddl_certificated_program_status");
        if (tmpProgramType == "CCEP" || tmpProgramType == "IRC") {
            strCertificatedProgramStatus = ddl_Edit_certificated_program_status.SelectedValue;
        }
        DropDownList ddl_Edit_career_pathway_status = (DropDownList)row.FindControl("ddl_career_pathway_status");
        if (tmpProgramType == "SERCPP") {
            strCareerPathwayStatus = ddl_Edit_career_pathway_status.SelectedValue;
        }
        DropDownList ddl_Edit_primary_night_time_residence = (DropDownList)row.FindControl("ddl_primary_night_time_residence");
        if (tmpProgramType == "H") {
            tmpPrimaryNightTimeResidence = ddl_Edit_primary_night_time_residence.SelectedValue;
        }
        DropDownList ddl_Edit_learning_modality = (DropDownList)row.FindControl("ddl_learning_modality");
        if (tmpProgramType == "LM") {
            tmpLearningModality = ddl_Edit_learning_modality.SelectedValue;
        }
        CheckBox cb_Edit_unaccompanied_youth = (CheckBox)row.FindControl("cb_unaccompanied_youth");
        if (tmpProgramType == "H") {
            tmpUnaccompaniedYouth = cb_Edit_unaccompanied_youth.Checked;
        }
        // This holds the UpdateDate that was rendered with the item. It must match the fresh
        // DATE_FORMAT output exactly as text: '%c/%e/%Y %T %p' gives a month and day without
        // leading zeros, 24-hour hh:mm:ss time, then AM or PM.
        string tmpProgramHistoryUpdateDate = ((TextBox)row.FindControl("txt_program_history_update_date")).Text;
        DataTable tempProgramHistoryUpdateDate = new DataTable();
        using (MySqlConnection selectConn = new MySqlConnection(DataAccess.ConnectionString())) {
            // The key values are bound as parameters. The SELECT reads only the timestamp needed
            // for the concurrency comparison.
            using (MySqlCommand selectCmd = new MySqlCommand("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + strTableName + " WHERE StuRefNum = @StuRefNum AND AutoSequenceID = @AutoSequenceID;", selectConn)) {
                selectCmd.Parameters.AddWithValue("@StuRefNum", pStuRefNum);
                selectCmd.Parameters.AddWithValue("@AutoSequenceID", tmpSequenceID);
                using (MySqlDataAdapter selectAdapter = new MySqlDataAdapter(selectCmd)) {
                    selectAdapter.Fill(tempProgramHistoryUpdateDate);
                }
            }
        }
        String programHistoryUpdateDate = tempProgramHistoryUpdateDate.Rows[0]["UpdateDate"].ToString();
        // This stays DateTime.MinValue when no end date is given. The short-circuit on
        // tmpProgramEndDate == "NULL" ensures that default is never compared.
        DateTime tmpProgramEndDateDT = new DateTime();
        // Plain string equality serves as the concurrency check. Because every successful save
        // sets UpdateDate=Now(), any other page still showing the old stamp fails this test on its
        // next save.
        if (tmpProgramHistoryUpdateDate == programHistoryUpdateDate) {
            // The checks run in this order: a begin date is required, the end date is not before
            // the begin date, the end date is not after June 30 of the next year, and the begin
            // date is not before July 1 unless the code is exempt. Example with specs year 2024: a
            // CTE begin date of 2024/06/15 is rejected, the same date on a MIGRANT record passes,
            // and an end date of 2025/07/01 is rejected.
            if (tmpProgramBeginDate != "NULL") {
                DateTime tmpProgramBeginDateDT = Convert.ToDateTime(tmpProgramBeginDateWork);
                if (tmpProgramEndDate != "NULL") {
                    tmpProgramEndDateDT = Convert.ToDateTime(tmpProgramEndDateWork);
                }
                DateTime endDate0701Date = Convert.ToDateTime(tmpSpecsYear.ToString() + "/07/01");
                DateTime endDate0630Date = Convert.ToDateTime(tmpSpecsYearPlus1.ToString() + "/06/30");
                // Equal begin and end dates pass, because Compare returns 0.
                if (tmpProgramEndDate == "NULL" || DateTime.Compare(tmpProgramBeginDateDT, tmpProgramEndDateDT) <= 0) {
                    if (tmpProgramEndDate != "NULL") {
                        // Only end dates strictly after June 30 are rejected, so June 30 itself is
                        // accepted.
                        if(DateTime.Compare(tmpProgramEndDateDT, endDate0630Date) > 0) {
                            lbl_date_issue.Text = "The End Date for this record must not be after to 06/30/" + tmpSpecsYearPlus1.ToString();
                            ph_validation_message.Visible = true;
                            Event.Canceled = true;
                            return;
                        }
                    }
                    // Apart from having to be on or before the end date, the begin date has no
                    // upper limit.
                    if (DateTime.Compare(tmpProgramBeginDateDT, endDate0701Date) >= 0 || IsProgramHistoryRecordTypeWhereBeginDateFromPriorYearIsAllowed(tmpProgramType)) {                       
                        // A single UPDATE runs inside the transaction, and the commit happens only
                        // after ExecuteNonQuery returns. If it throws, the transaction is disposed
                        // without a commit and the change is rolled back.
                        using (MySqlConnection updateConn = new MySqlConnection(DataAccess.ConnectionString())) {
                            updateConn.Open();
                            using (MySqlTransaction updateTrans = updateConn.BeginTransaction()) {
                                // UpdateDate=Now() sets the new concurrency stamp in the same
                                // statement that writes the fields.
                                using (MySqlCommand updateCmd = new MySqlCommand("UPDATE " + strTableName + " SET ProgramCode = @ProgramCode , LiepProgramServices = @LiepProgramServices , SlipaLanguageInstructionService = @SlipaLanguageInstructionService , SlipaLanguageInstructionPrimaryService = @SlipaLanguageInstructionPrimaryService, ProgramType = @ProgramType , CareerPathway = @CareerPathway , IacCode = @IacCode , ProgramArea1 = @ProgramArea1 , ProgramArea2 = @ProgramArea2 , ProgramArea3 = @ProgramArea3 , ProgramArea4 = @ProgramArea4 , CertificatedProgramStatus = @CertificatedProgramStatus , CareerPathwayStatus = @CareerPathwayStatus , PrimaryNightTimeResidence = @PrimaryNightTimeResidence , UnaccompaniedYouth = @UnaccompaniedYouth, LearningModalityProgramNumber = @LearningModalityProgramNumber, BeginDate = @BeginDate , EndDate = @EndDate , UpdateDate=Now() WHERE StuRefNum = @StuRefNum AND AutoSequenceID = @AutoSequenceID;", updateConn, updateTrans)) {
                                    updateCmd.Parameters.AddWithValue("@ProgramCode", tmpProgramType);
                                    updateCmd.Parameters.AddWithValue("@LiepProgramServices", tmpLIEPserv);
                                    updateCmd.Parameters.AddWithValue("@SlipaLanguageInstructionService", tmpSlipaLanguageInstructionService);
                                    updateCmd.Parameters.AddWithValue("@SlipaLanguageInstructionPrimaryService", tmpSlipaLIP);
                                    updateCmd.Parameters.AddWithValue("@ProgramType", tmpNCCProgramType);
                                    updateCmd.Parameters.AddWithValue("@CareerPathway", tmpCTEPathway);
                                    updateCmd.Parameters.AddWithValue("@IacCode", tmpIacCode);
                                    updateCmd.Parameters.AddWithValue("@ProgramArea1", tmpProgramArea1);
                                    updateCmd.Parameters.AddWithValue("@ProgramArea2", tmpProgramArea2);
                                    updateCmd.Parameters.AddWithValue("@ProgramArea3", tmpProgramArea3);
                                    updateCmd.Parameters.AddWithValue("@ProgramArea4", tmpProgramArea4);
                                    updateCmd.Parameters.AddWithValue("@CertificatedProgramStatus", strCertificatedProgramStatus);
                                    updateCmd.Parameters.AddWithValue("@CareerPathwayStatus", strCareerPathwayStatus);
                                    updateCmd.Parameters.AddWithValue("@PrimaryNightTimeResidence", tmpPrimaryNightTimeResidence);
                                    updateCmd.Parameters.AddWithValue("@UnaccompaniedYouth", tmpUnaccompaniedYouth);
                                    updateCmd.Parameters.AddWithValue("@LearningModalityProgramNumber", tmpLearningModality);
                                    // The BeginDate and EndDate parameters get DBNull for an empty
                                    // date, or else the reformatted, unquoted string.
                                    updateCmd.Parameters.AddWithValue("@BeginDate", tmpProgramBeginDate == "NULL" ? (object)DBNull.Value : tmpProgramBeginDateWork);
                                    updateCmd.Parameters.AddWithValue("@EndDate", tmpProgramEndDate == "NULL" ? (object)DBNull.Value : tmpProgramEndDateWork);
                                    updateCmd.Parameters.AddWithValue("@StuRefNum", pStuRefNum);
                                    updateCmd.Parameters.AddWithValue("@AutoSequenceID", tmpSequenceID);
                                    updateCmd.ExecuteNonQuery();
                                }
                                updateTrans.Commit();
                            }
                        }
                        // Builds a two-digit-per-year code from the school year. Example: 2024
                        // gives "2425", and 2099 gives "9900" because (2099+1)%100 is 0.
                        string tmpSPedBucket = String.Format("{0:00}{1:00}", tmpSpecsYear % 100, (tmpSpecsYear + 1) % 100);
                        // An event is logged only when this check returns true for the student and
                        // year code. When it returns false, the save still succeeds without
                        // logging.
                        if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, tmpSPedBucket)) {
                            MySqlConnection autoEventDB = new MySqlConnection(DataAccess.ConnectionString());
                            // The user name comes from the CurrentUserSettings object stored in
                            // the session under "currUserObject".
                            string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                            DataTable currStudent = new DataTable();
                            string tmpState = Lic_Specs.CurrentBuildingSpecs().lic_State;
                            // The state ID is looked up using the current building's state
                            // together with the same year code.
                            string tmpStateID = Utilities.GetStateIdFromRefNum(autoEventDB, pStuRefNum, tmpSPedBucket, tmpState);
                            // Records an "UPDATE" event tagged with the student, the user and this
                            // page's source text, using the shared connection object created
                            // above.
                            RalvoBexEvents.LogRalvoBexStudentEvent_realTime(autoEventDB, "UPDATE", "SPA", true, tmpStateID, pStuRefNum, userName, tmpSPedBucket, "Student Data - Edit Program History: ");
                        }
                    } else {
                        // Reached when the begin date is before July 1 of the specs year and the
                        // program code is not one of the exempt codes.
                        lbl_date_issue.Text = "The Begin Date for this record must not be prior to 07/01/" + tmpSpecsYear.ToString();
                        ph_validation_message.Visible = true;
                        Event.Canceled = true;
                        return;
                    }
                } else {
                    // Reached when both dates are present and the end date is earlier than the
                    // begin date.
                    lbl_date_issue.Text = "The End Date for this record must not be prior to the Begin Date.";
                    ph_validation_message.Visible = true;
                    Event.Canceled = true;
                    return;
                }
            } else {
                // Reached when the begin date box was empty, whatever the end date holds.
                lbl_date_issue.Text = "The Begin Date must be provided and must be on or after 07/01/" + tmpSpecsYear.ToString();
                ph_validation_message.Visible = true;
                Event.Canceled = true;
                return;
            }
        } else {
            // On a stale timestamp nothing is written. The alert tells the user, the item index is
            // saved in the hidden field, and the list is redisplayed so the user sees the current
            // stored values.
            ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('" + "The data has already been updated by another user." + "'); </script>", false);
            hdn_concurrency_enrollment.Value = itemIndex.ToString();
            DisplayProgramHistory();
            Event.Canceled = true;
            return;
        }

        // This runs only after a successful update. Redisplaying clears edit mode and shows the
        // new stored values with their new UpdateDate.
        DisplayProgramHistory();
    }

    /// <summary>
    /// Lists the program codes whose begin date may fall before July 1 of the specs year: only
    /// "504", "CEIS" and "MIGRANT", compared exactly and case-sensitively.
    /// </summary>
    protected bool IsProgramHistoryRecordTypeWhereBeginDateFromPriorYearIsAllowed(string program_code) {
        bool retVal = false;
        if(program_code == "504" || program_code == "CEIS" || program_code == "MIGRANT") {
            retVal = true;
        }

        return retVal;
    }
}
