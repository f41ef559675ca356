/*
 * Runs the code-behind of a discipline incident edit page that passes the "MN" state code to its
 * reportability checks. It moves pending uploaded files into permanent storage for an incident and
 * shows or hides form sections as actions, check boxes and dropdowns change. It also loads, edits
 * and saves the incident's weapon rows in a Telerik RadListView. Most methods share the fv_main
 * FormView fields txt_recordnumber and txt_sturefnum, plus the session values schoolSpecsYear and
 * currUserObject. lbl_file_key ties pending uploads to this form. The handlers for the first and
 * second action mirror each other but work on controls whose ids end in 1 or 2.
 */
using System;
using System.Web;
using TelveRen;
using QualaRix;
using Telerik.Web.UI;

public partial class Discipline_Edit_Student_Records_MN_DIRS : System.Web.UI.Page
{
    /// <summary>
    /// Copies every pending upload stored under the form's file key into the incident's attachment
    /// storage under sequenceId, then deletes the pending rows it copied and refreshes the file
    /// lists.
    /// </summary>
    private void InsertFilesFromPending(int sequenceId) // e.g. ParentAutoSequenceID
    {
        int pCurBuilding_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        Int16 pSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Turns the fall year into a four-digit span string, e.g. 2023 gives 23 and 24, so
        // schoolYear becomes "2324".
        string schoolYear = String.Format("{0:00}{1:00}", pSchoolYear % 100, (pSchoolYear + 1) % 100);
        string pModificationUser = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;
        string studentRefNum = ((System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        // Convert.ToInt16 throws if the record number box is empty or holds a value above 32767,
        // so the form must already hold a saved record number.
        Int16 pRecordNumber = Convert.ToInt16(((System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        string ids = "";
        // The target table name is built from the "Discipline" prefix, the year span and the
        // current building's licence number, so attachments are filed per year and building.
        string sqlTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", schoolYear, pCurBuilding_number);
        string psTableName = "uploadedpendingfiles";
        // The file key is escaped before it is put in the query; only rows whose FileKey matches
        // this form are read.
        System.Data.DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select up.FileUploadID, up.FileName, up.FileType,up.FileContent From " + psTableName + " up WHERE up.FileKey = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");
        if (dt_temp.Rows.Count > 0)
        {
            foreach (System.Data.DataRow dr in dt_temp.Rows)
            {
                // The student record number is passed as 0, and the incident is identified through
                // sequenceId and the table name instead; the raw bytes come straight from the
                // FileContent column.
                int result = LanroVan.FileAttachment.SaveUploadFile(
                    studentRefNum,
                    pModificationUser,
                    0, // pStuRecordNum,
                    dr["FileName"].ToString(),
                    dr["FileType"].ToString(),
                    sequenceId, // ParentAutoSequenceID
                    sqlTableName,
                    schoolYear,
                    (byte[])dr["FileContent"]
                    );
                // Only a return value of 1 counts as a saved file, so pending rows whose save
                // returned anything else are left out of the delete list.
                if (result == 1)
                {
                    ids = ids + dr["FileUploadID"].ToString() + ",";
                }
            }
            if (ids.Length > 0)
            {
                // Drops the trailing comma, e.g. ids "5,7," becomes "5,7" before it goes into the
                // IN list.
                ids = ids.Substring(0, ids.Length - 1);
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + psTableName + " WHERE FileUploadID in (" + ids + ");");
            }
            // When pending rows existed, the cleanup and refresh run here and then again after the
            // block.
            ClearfileChanges();
            UpdateRemoveFiles();
            update_formview_files();
        }
        // These calls also run when there were no pending rows. ClearfileChanges removes every
        // pending row still under this file key, including ones whose save did not return 1.
        ClearfileChanges();
        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// Wires each repeater item's attachment link to lb_file_attachment_Click. This runs on
    /// ItemCreated so the handler is attached again on every postback.
    /// </summary>
    protected void rpt_remove_files_ItemCreated(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
    {
        System.Web.UI.ScriptManager sm = System.Web.UI.ScriptManager.GetCurrent(this);
        System.Web.UI.WebControls.LinkButton lb = e.Item.FindControl("lb_file_attachment") as System.Web.UI.WebControls.LinkButton;
        if (lb != null)
        {
            lb.Click += new EventHandler(this.lb_file_attachment_Click);
            // Registering the link with the ScriptManager makes its click a full postback instead
            // of a partial update panel request.
            sm.RegisterPostBackControl(lb);
        }
    }

    /// <summary>
    /// Drops the pending uploads for this form, then permanently deletes stored attachments for
    /// this student and record that are flagged isDeleted = 1.
    /// </summary>
    private void ClearfileChanges()
    {
        // Pending rows are cleared first, whether or not the student reference number below is
        // valid.
        clearpendingFiles();
        string psTableName = "uploadedfiles";
        // This overload takes no arguments, while InsertFilesFromPending builds the same kind of
        // name from an explicit year and building.
        string sqlTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string pStuRefNum = ((System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        short refTableKey = Convert.ToInt16(((System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);

        long stuRefNumValue;
        // The attachment query only runs when the student reference number parses as a long, so an
        // empty or non-numeric value skips the delete.
        if (!string.IsNullOrEmpty(pStuRefNum) && long.TryParse(pStuRefNum, out stuRefNumValue))
        {
            // Matches on student, record number and table name together, so flagged files from
            // other incidents or years are untouched.
            System.Data.DataTable dt_deleted_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select u.FileUploadID , u.FileName , u.isDeleted From " + psTableName + " u WHERE u.StuRefNum = " + pStuRefNum + " AND u.RefTableKey = " + Convert.ToString(refTableKey)
                            + " AND u.TableName = '" + sqlTableName + "' AND u.isDeleted = 1;");
            string ids = "";
            foreach (System.Data.DataRow dr in dt_deleted_files.Rows)
            {
                ids = ids + dr["FileUploadID"].ToString() + ",";
            }
            if (ids.Length > 0)
            {
                // Same trimming as in InsertFilesFromPending: "12,15," becomes "12,15".
                ids = ids.Substring(0, ids.Length - 1);
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + psTableName + " WHERE FileUploadID in (" + ids + ");");
            }
        }
    }
    /// <summary>
    /// Deletes every pending upload row stored under the form's file key, whatever its age.
    /// </summary>
    private void clearpendingFiles()
    {
        string psTableName = "uploadedpendingfiles";
        string fileKey = MySql.Data.MySqlClient.MySqlHelper.EscapeString(lbl_file_key.Text.ToString());
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + psTableName + " WHERE FileKey = '" + fileKey + "';");
    }
    /// <summary>
    /// Purges pending uploads from any form whose UpdateDate is at least one day old, leaving newer
    /// rows alone.
    /// </summary>
    private void ClearOutOldFiles()
    {
        string psTableName = "uploadedpendingfiles";
        string one_day_or_less = Convert.ToString(DateTime.Now.AddDays(-1)); // Only delete data at least a day old.  We don't want to delete something that is in process.
        // The cut-off is first turned into a string in the server's current culture, then
        // reformatted by ReformatDateForMySQL so the comparison with UpdateDate uses that layout.
        one_day_or_less = GalmeNia.Common_thread_safe.ReformatDateForMySQL(one_day_or_less);
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + psTableName + " WHERE UpdateDate <= '" + one_day_or_less + "';");
    }

    // OnCheckedChanged for the reasonable force agent perp check box
    protected void cb_reasonable_force_perp_CheckedChanged(object sender, EventArgs e)
    {
        // The placeholder is found through the check box's NamingContainer cast to a FormView, so
        // this handler only works for a check box placed directly in a FormView template.
        System.Web.UI.WebControls.CheckBox cb = (System.Web.UI.WebControls.CheckBox)sender;
        bool cb_checked = (bool)cb.Checked;
        ((System.Web.UI.WebControls.PlaceHolder)((System.Web.UI.WebControls.FormView)cb.NamingContainer).FindControl("ph_reasonable_force_agent_perp")).Visible = cb_checked;
    }

    // OnCheckedChanged for the was_victim_injured check box
    protected void cb_victim_was_injured_CheckedChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.CheckBox cb = (System.Web.UI.WebControls.CheckBox)sender;
        bool cb_checked = (bool)cb.Checked;
        System.Web.UI.WebControls.FormView fv_in = (System.Web.UI.WebControls.FormView)cb.NamingContainer;
        ((System.Web.UI.WebControls.PlaceHolder)fv_in.FindControl("ph_victim_injured")).Visible = cb_checked;
        // Unchecking the injury box also clears serious bodily injury, so a hidden section cannot
        // keep a checked value.
        if (cb_checked == false)
        {
            ((System.Web.UI.WebControls.CheckBox)fv_in.FindControl("cb_serious_bodily_injury")).Checked = false;
        }
    }

    /// <summary>
    /// Reacts to a change of the first action by rebuilding the dependent date, length, comment,
    /// educational setting and nonexclusionary sections, then passes the sender to
    /// ActionSelectedIndexChanged.
    /// </summary>
    protected void rcb_action1_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string selected_action = ((Telerik.Web.UI.RadComboBox)sender).SelectedValue;
        // The suspension-or-expulsion placeholder shows only when both the action and the selected
        // problem behavior are state reportable for "MN".
        bool actionMustBeStateReportable = TelveRen.Discipline.IsStateReportableDisciplineAction(selected_action, "MN");
        string date_of_action = ((System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_date")).Text;
        System.Web.UI.WebControls.Label lbl_removal_date = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_removal_date");
        System.Web.UI.WebControls.PlaceHolder ph_removal_date = (System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_removal_date");
        System.Web.UI.WebControls.Label lbl_action_completed_date = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_action_completed_date");
        System.Web.UI.WebControls.PlaceHolder ph_action_completed_date = (System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_action_completed_date");
        System.Web.UI.WebControls.Label lbl_removal_length = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_removal_length");
        System.Web.UI.WebControls.PlaceHolder ph_removal_length = (System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_removal_length");

        string problemBehavior = ((Telerik.Web.UI.RadComboBox)fv_main.FindControl("rcb_problem_behavior")).SelectedValue;
        bool problemBehaviorMustBeStateReportable = TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(problemBehavior, "MN");
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_under_suspension_or_expulsion")).Visible = actionMustBeStateReportable && problemBehaviorMustBeStateReportable;

        // Toggle action other or "no school response" comment
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_action1_other_or_no_school_response_comment")).Visible = selected_action == "3011" || selected_action == "3013";
        // The comment box shows only for codes 3011 and 3013; any other code also empties its
        // text, so no stale comment is posted.
        System.Web.UI.WebControls.TextBox txt_action1_other_or_no_school_response_comment = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_action1_other_or_no_school_response_comment");
        if (selected_action != "3011" && selected_action != "3013")
        {
            txt_action1_other_or_no_school_response_comment.Text = "";
        }

        // For 3005 or 3006, a student who was not in special education on the incident date gets a
        // browser alert. The selection itself is kept and the rest of the method still runs.
        if (!QualaRix.SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, date_of_action))
        {
            if (selected_action == "3005" || selected_action == "3006")
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(update_panel_incident_detail, this.GetType(), "bad_action",
                    "<script language='javascript'>alert('This action is only allowed if student was in special education on the date of the incident.'); </script>", false);
            }
        }

        // All three sections are made visible first, so each case below only needs to hide what it
        // does not use.
        ph_removal_date.Visible = true;
        ph_action_completed_date.Visible = true;
        ph_removal_length.Visible = true;

        // Picks labels by action code, e.g. "3003" sets the expulsion labels and keeps all three
        // sections visible, while "3011" hides all three.
        switch (selected_action)
        {

            case "3001": // suspension out-of-school
            case "3002": // suspension in-school
                {
                    lbl_removal_date.Text = "Starting Date of Suspension:";
                    lbl_action_completed_date.Text = "Ending Date of Suspension:";
                    lbl_removal_length.Text = "Suspension Length:";
                    break;
                }
            case "3003": // expelled
                {
                    lbl_removal_date.Text = "Starting Date of Expulsion:";
                    lbl_action_completed_date.Text = "Ending Date of Expulsion:";
                    lbl_removal_length.Text = "Expulsion Length:";
                    break;
                }

            case "3004": // excluded
                {
                    lbl_removal_date.Text = "Starting Date of Exclusion";
                    lbl_action_completed_date.Text = "Ending Date of Exclusion:";
                    lbl_removal_length.Text = "Exclusion Length:";
                    break;
                }

            case "3005": // removed by school for weapon or controlled substance (learning alternative)
            case "3006": // removed by school for other reasons (learning alternative)
                {
                    lbl_removal_date.Text = "Date of Removal";
                    lbl_action_completed_date.Text = "First Date Allowed to Re-enroll:";
                    lbl_removal_length.Text = "Removal Length";
                    break;
                }
            // Withdrawal codes keep the start and re-enroll dates but hide the length section; the
            // length label keeps its earlier text.
            case "3014": // removed/withdrawn by parent from public school to homeschool
            case "3015": // removed/withdrawn by parent from public school to nonpublic school
                {
                    lbl_removal_date.Text = "Date of Withdrawal";
                    lbl_action_completed_date.Text = "First Date Allowed to Re-enroll:";
                    ph_removal_length.Visible = false;
                    break;
                }
            // Transfers only need a date, so the completion date and length sections are hidden.
            case "3007": // removed by school to transfer facility
            case "3008": // removed by school to transfer school
            case "3009": // withdrew with school official's knowledge
                {
                    lbl_removal_date.Text = "Date of Transfer:";
                    ph_action_completed_date.Visible = false;
                    ph_removal_length.Visible = false;
                    break;
                }
            case "3011": // other
            case "3013": // no school response
                {
                    ph_removal_date.Visible = false;
                    ph_action_completed_date.Visible = false;
                    ph_removal_length.Visible = false;
                    break;
                }
            // Any code not listed, including an empty selection, gets the generic labels with all
            // sections shown.
            default:
                {
                    lbl_removal_date.Text = "Action Assigned Date:";
                    lbl_action_completed_date.Text = "Action Completed Date:";
                    lbl_removal_length.Text = "Removal Length:";
                    break;
                }
        }

        // Toggle OSS educational setting (1st action)
        var txt_removal_length_reported = ((System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_removal_length")).Text;
        double removal_length_reported = 0;
        // A blank length stays 0, so the educational setting section stays hidden until a length
        // is typed.
        if (txt_removal_length_reported != "")
        {
            try
            {
                removal_length_reported = Convert.ToDouble(txt_removal_length_reported);
            }
            catch { }
        }
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_oss_educational_setting1")).Visible = (selected_action == "3002" || selected_action == "3003" || selected_action == "3004") && removal_length_reported >= 5;
        // The setting section shows only for 3002, 3003 or 3004 with a length of at least 5, e.g.
        // 4.5 hides it and 5 shows it.
        System.Web.UI.WebControls.DropDownList ddl_oss_educational_setting1 = ((System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_oss_educational_setting1"));
        // The dropdown resets to "0" only when the action leaves that code set; a length under 5
        // merely hides it and keeps the choice.
        if (!(selected_action == "3002" || selected_action == "3003" || selected_action == "3004"))
        {
            ddl_oss_educational_setting1.SelectedValue = "0";
        }

        // Toggle nonexclusionary discipline type (1st action)
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_nonexclusionary_discipline_type1")).Visible = selected_action == "3003" || selected_action == "3004" || selected_action == "3015";
        // For any action other than 3003, 3004 or 3015, the section is hidden and
        // DeleteNonexclusionaryDiscipline is called with the record number and "1" for the first
        // action.
        if (selected_action != "3003" && selected_action != "3004" && selected_action != "3015")
        {
            var recordnumber = Convert.ToInt32(((System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_recordnumber")).Text);
            DeleteNonexclusionaryDiscipline(recordnumber, "1");
        }

        // Call the base action-selected-index-changed method
        ActionSelectedIndexChanged(sender);
    }

    /// <summary>
    /// Mirrors rcb_action1_SelectedIndexChanged for the second action's controls, but has no state
    /// reportability check and passes "2" when deleting nonexclusionary discipline.
    /// </summary>
    protected void rcb_action2_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string selected_action = ((Telerik.Web.UI.RadComboBox)sender).SelectedValue;
        string date_of_action = ((System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_date")).Text;
        System.Web.UI.WebControls.Label lbl_removal_date = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_removal_date2");
        System.Web.UI.WebControls.PlaceHolder ph_removal_date = (System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_removal_date2");
        System.Web.UI.WebControls.Label lbl_action_completed_date = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_action_completed_date2");
        System.Web.UI.WebControls.PlaceHolder ph_action_completed_date = (System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_action_completed_date2");
        System.Web.UI.WebControls.Label lbl_removal_length = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_removal_length2");
        System.Web.UI.WebControls.PlaceHolder ph_removal_length = (System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_removal_length2");

        // Toggle other or no school response comment
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_action2_other_or_no_school_response_comment")).Visible = selected_action == "3011" || selected_action == "3013";
        System.Web.UI.WebControls.TextBox txt_action2_other_or_no_school_response_comment = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_action2_other_or_no_school_response_comment");
        if (selected_action != "3011" && selected_action != "3013")
        {
            txt_action2_other_or_no_school_response_comment.Text = "";
        }

        // Same special education check and alert as the first action, under the same script key
        // "bad_action".
        if (!QualaRix.SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, date_of_action))
        {
            if (selected_action == "3005" || selected_action == "3006")
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(update_panel_incident_detail, this.GetType(), "bad_action",
                    "<script language='javascript'>alert('This action is only allowed if student was in special education on the date of the incident.'); </script>", false);
            }
        }

        // As with the first action, the sections are reset to visible before the switch hides some
        // of them.
        ph_removal_date.Visible = true;
        ph_action_completed_date.Visible = true;
        ph_removal_length.Visible = true;

        switch (selected_action)
        {

            case "3001": // suspension out-of-school
            case "3002": // suspension in-school
                {
                    lbl_removal_date.Text = "Starting Date of Suspension:";
                    lbl_action_completed_date.Text = "Ending Date of Suspension:";
                    lbl_removal_length.Text = "Suspension Length:";
                    break;
                }
            case "3003": // expelled
                {
                    lbl_removal_date.Text = "Starting Date of Expulsion:";
                    lbl_action_completed_date.Text = "Ending Date of Expulsion:";
                    lbl_removal_length.Text = "Expulsion Length:";
                    break;
                }

            case "3004": // excluded
                {
                    lbl_removal_date.Text = "Starting Date of Exclusion:";
                    lbl_action_completed_date.Text = "Ending Date of Exclusion:";
                    lbl_removal_length.Text = "Exclusion Length:";
                    break;
                }

            case "3005": // removed by school for weapon or controlled substance (learning alternative)
            case "3006": // removed by school for other reasons (learning alternative)
                {
                    lbl_removal_date.Text = "Date of Removal:";
                    lbl_action_completed_date.Text = "First Date Allowed to Re-enroll:";
                    lbl_removal_length.Text = "Removal Length:";
                    break;
                }
            case "3014": // removed/withdrawn by parent from public school to homeschool
            case "3015": // removed/withdrawn by parent from public school to nonpublic school
                {
                    lbl_removal_date.Text = "Date of Withdrawal:";
                    lbl_action_completed_date.Text = "First Date Allowed to Re-enroll:";
                    ph_removal_length.Visible = false;
                    break;
                }
            case "3007": // removed by school to transfer facility
            case "3008": // removed by school to transfer school
            case "3009": // withdrew with school official's knowledge
                {
                    lbl_removal_date.Text = "Date of Transfer:";
                    ph_action_completed_date.Visible = false;
                    ph_removal_length.Visible = false;
                    break;
                }
            case "3011": // other
            case "3013": // no school response
                {
                    ph_removal_date.Visible = false;
                    ph_action_completed_date.Visible = false;
                    ph_removal_length.Visible = false;
                    break;
                }
            default:
                {
                    lbl_removal_date.Text = "Action Assigned Date:";
                    lbl_action_completed_date.Text = "Action Completed Date:";
                    lbl_removal_length.Text = "Removal Length:";
                    break;
                }
        }

        // Toggle OSS educational setting (2nd action)
        var txt_removal_length_reported = ((System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_removal_length2")).Text;
        // Parsing follows the same rules as the first action: blank or unparsable text leaves the
        // length at 0.
        double removal_length_reported = 0;
        if (txt_removal_length_reported != "")
        {
            try
            {
                removal_length_reported = Convert.ToDouble(txt_removal_length_reported);
            }
            catch { }
        }
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_oss_educational_setting2")).Visible = (selected_action == "3002" || selected_action == "3003" || selected_action == "3004") && removal_length_reported >= 5;
        System.Web.UI.WebControls.DropDownList ddl_oss_educational_setting2 = ((System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_oss_educational_setting2"));
        // The second setting dropdown resets to "0" only when the action is outside 3002, 3003 and
        // 3004.
        if (!(selected_action == "3002" || selected_action == "3003" || selected_action == "3004"))
        {
            ddl_oss_educational_setting2.SelectedValue = "0";
        }

        // Toggle nonexclusionary discipline type (2nd action)
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_nonexclusionary_discipline_type2")).Visible = selected_action == "3003" || selected_action == "3004" || selected_action == "3015";
        // Leaving 3003, 3004 and 3015 hides the second nonexclusionary section and calls the
        // delete for action "2".
        if (selected_action != "3003" && selected_action != "3004" && selected_action != "3015")
        {
            var recordnumber = Convert.ToInt32(((System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_recordnumber")).Text);
            DeleteNonexclusionaryDiscipline(recordnumber, "2");
        }

        // Call the base action-selected-index-changed method
        ActionSelectedIndexChanged(sender);
    }

    /// <summary>
    /// Re-evaluates the first educational setting section when the first removal length changes,
    /// using the same 5-or-more rule as the action handler. Unlike that handler, it never resets
    /// the dropdown.
    /// </summary>
    protected void txt_removal_length_TextChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.TextBox txt_removal_length = (System.Web.UI.WebControls.TextBox)sender;
        string txt_removal_length_reported = txt_removal_length.Text;
        double removal_length_reported = 0;
        if (txt_removal_length_reported != "")
        {
            try
            {
                removal_length_reported = Convert.ToDouble(txt_removal_length_reported);
            }
            catch { }
        }

        // The action is read from rcb_action1, so this handler must stay wired to the first length
        // box only.
        string selected_action = ((Telerik.Web.UI.RadComboBox)fv_main.FindControl("rcb_action1")).SelectedValue;
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_oss_educational_setting1")).Visible = (selected_action == "3002" || selected_action == "3003" || selected_action == "3004") && removal_length_reported >= 5;
    }

    /// <summary>
    /// Same as the first length handler, but reads the second length box and rcb_action2.
    /// </summary>
    protected void txt_removal_length2_TextChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.TextBox txt_removal_length2 = (System.Web.UI.WebControls.TextBox)sender;
        string txt_removal_length_reported = txt_removal_length2.Text;
        double removal_length_reported = 0;
        if (txt_removal_length_reported != "")
        {
            try
            {
                removal_length_reported = Convert.ToDouble(txt_removal_length_reported);
            }
            catch { }
        }
        string selected_action = ((Telerik.Web.UI.RadComboBox)fv_main.FindControl("rcb_action2")).SelectedValue;
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_oss_educational_setting2")).Visible = (selected_action == "3002" || selected_action == "3003" || selected_action == "3004") && removal_length_reported >= 5;
    }

    /// <summary>
    /// The comment section shows only for setting value "9"; any other value hides it and clears
    /// its text.
    /// </summary>
    protected void ddl_oss_educational_setting1_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selected_educational_setting = ((System.Web.UI.WebControls.DropDownList)sender).SelectedValue;
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_oss_educational_setting_comment1")).Visible = selected_educational_setting == "9";
        System.Web.UI.WebControls.TextBox txt_oss_educational_setting_comment1 = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_oss_educational_setting_comment1");
        if (selected_educational_setting != "9")
        {
            txt_oss_educational_setting_comment1.Text = "";
        }
    }
    /// <summary>
    /// Second-action copy of the setting comment toggle, with the same value "9" rule.
    /// </summary>
    protected void ddl_oss_educational_setting2_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selected_educational_setting = ((System.Web.UI.WebControls.DropDownList)sender).SelectedValue;
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_oss_educational_setting_comment2")).Visible = selected_educational_setting == "9";
        System.Web.UI.WebControls.TextBox txt_oss_educational_setting_comment2 = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_oss_educational_setting_comment2");
        if (selected_educational_setting != "9")
        {
            txt_oss_educational_setting_comment2.Text = "";
        }
    }

    /// <summary>
    /// Shows the victim agent dropdown while the box is checked; unchecking hides it and resets its
    /// value.
    /// </summary>
    protected void cb_reasonable_force_victim_CheckedChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.CheckBox cb = (System.Web.UI.WebControls.CheckBox)sender;
        bool cb_checked = cb.Checked;
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_reasonable_force_agent_victim")).Visible = cb_checked;
        System.Web.UI.WebControls.DropDownList ddl_reasonable_force_agent_victim = ((System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_reasonable_force_agent_victim"));
        if (!cb_checked)
        {
            // Resetting to "0" means a hidden dropdown cannot carry an earlier agent choice into a
            // save.
            ddl_reasonable_force_agent_victim.SelectedValue = "0";
        }
    }

    /// <summary>
    /// The other-drug comment shows only for type "8"; any other type hides it and empties its
    /// text.
    /// </summary>
    protected void ddl_illegal_drug_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selected_type = ((System.Web.UI.WebControls.DropDownList)sender).SelectedValue;
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_other_illegal_drug_comment")).Visible = selected_type == "8";
        System.Web.UI.WebControls.TextBox txt_other_illegal_drug_comment = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_other_illegal_drug_comment");
        if (selected_type != "8")
        {
            txt_other_illegal_drug_comment.Text = "";
        }
    }

    /// <summary>
    /// The other bullying comment shows only for type "9", and its text is cleared for any other
    /// type.
    /// </summary>
    protected void ddl_bullying_harassment_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selected_type = ((System.Web.UI.WebControls.DropDownList)sender).SelectedValue;
        ((System.Web.UI.WebControls.PlaceHolder)fv_main.FindControl("ph_other_bullying_harassment_comment")).Visible = selected_type == "9";
        System.Web.UI.WebControls.TextBox txt_other_bullying_harassment_comment = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_other_bullying_harassment_comment");
        if (selected_type != "9")
        {
            txt_other_bullying_harassment_comment.Text = "";
        }
    }

    /// <summary>
    /// Reads the weapon rows whose parent is the given record number, limited to the session year
    /// and current building, and binds them to rlv_weapons with no row left in edit mode.
    /// </summary>
    protected void LoadIncidentWeapons(int recordNum)
    {
        string sqlTableName = "discipline_weapons";
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string curBuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        System.Data.DataTable dt_weapons = new System.Data.DataTable();
        dt_weapons = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, YearAsOfFall, DbBuildingNumber, WeaponType, NumberOfWeaponsInvolved, IsWeaponDangerousByStateStatute, " +
            "IsWeaponDangerousByFederalStatutes, WasGunLoaded, WasGunCased, WasGunInTrunkOfVehicle " +
            "FROM " + sqlTableName + " WHERE ParentAutoSequenceID = " + recordNum.ToString() +
            " AND YearAsOfFall = " + schoolYear.ToString() +
            " AND DbBuildingNumber = " + curBuildingNum +
            ";");
        // The list view may not be in the current FormView template, so binding is skipped when it
        // is not found.
        Telerik.Web.UI.RadListView rlv_weapons = ((Telerik.Web.UI.RadListView)fv_main.FindControl("rlv_weapons"));
        if (rlv_weapons != null)
        {
            rlv_weapons.DataSource = dt_weapons;
            rlv_weapons.DataBind();
            // Clearing EditIndexes before Rebind puts every row back in read-only mode; callers
            // that need an edit row set it after this call.
            rlv_weapons.EditIndexes.Clear();
            rlv_weapons.Rebind();
        }
    }

    /// <summary>
    /// Fills the weapon type dropdown on every item creation, so it has its options before
    /// ItemDataBound sets a selected value.
    /// </summary>
    protected void rlv_weapons_ItemCreated(object sender, RadListViewItemEventArgs e)
    {
        RadListViewDataItem dataItem = e.Item as RadListViewDataItem;
        System.Web.UI.WebControls.DropDownList ddl_weapon_type = (System.Web.UI.WebControls.DropDownList)dataItem.FindControl("ddl_weapon_type");
        GetWeaponTypeOptions(ddl_weapon_type, dataItem);
    }

    /// <summary>
    /// Sets each weapon row's dropdowns from its data and shows or hides the gun and
    /// dangerous-weapon sections by type.
    /// </summary>
    protected void rlv_weapons_ItemDataBound(object sender, RadListViewItemEventArgs e)
    {
        RadListViewDataItem dataItem = e.Item as RadListViewDataItem;
        System.Web.UI.WebControls.DropDownList ddl_weapon_type = (System.Web.UI.WebControls.DropDownList)dataItem.FindControl("ddl_weapon_type");
        System.Web.UI.WebControls.DropDownList ddl_number_of_this_weapon_type_involved = (System.Web.UI.WebControls.DropDownList)dataItem.FindControl("ddl_number_of_this_weapon_type_involved");

        if (e.Item is Telerik.Web.UI.RadListViewDataItem)
        {
            System.Data.DataRowView item_dataView = (System.Data.DataRowView)((RadListViewDataItem)e.Item).DataItem;
            // The insert row has no data, so it gets type "0" and count "1" and returns before any
            // column is read.
            if (dataItem.ItemType.ToString() == "InsertItem")
            {
                ddl_weapon_type.SelectedValue = "0";
                ddl_number_of_this_weapon_type_involved.SelectedValue = "1";
                return;
            }

            // Types "1" and "2" show the gun section; any type other than "0", "1" or "2", e.g.
            // "3", shows the dangerous-weapon section instead.
            string weapon_type = item_dataView["WeaponType"].ToString();
            ddl_weapon_type.SelectedValue = weapon_type;
            ddl_number_of_this_weapon_type_involved.SelectedValue = item_dataView["NumberOfWeaponsInvolved"].ToString();
            // Show hide long gun/hand gun-specific options
            ((System.Web.UI.WebControls.PlaceHolder)dataItem.FindControl("ph_long_gun_or_hand_gun")).Visible = weapon_type == "1" || weapon_type == "2";
            // Show/hide the dangerous weapon options based on weapon type
            ((System.Web.UI.WebControls.PlaceHolder)dataItem.FindControl("ph_weapon_considered_dangerous")).Visible = weapon_type != "0" && weapon_type != "1" && weapon_type != "2";
        }
    }

    /// <summary>
    /// Routes the list view's Edit, Delete, Update and Cancel commands; other command names are
    /// ignored.
    /// </summary>
    protected void rlv_weapons_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        Telerik.Web.UI.RadListView rlv_weapons = ((Telerik.Web.UI.RadListView)fv_main.FindControl("rlv_weapons"));
        // Convert.ToInt16 limits the record number to 32767 even though it is stored in an int.
        int pRecordNumber = Convert.ToInt16(((System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_recordnumber")).Text);

        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The reload clears all edit indexes, so the clicked item is flagged for edit only
            // afterwards; reversing the order would lose the edit mode.
            LoadIncidentWeapons(pRecordNumber);
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_weapons.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem dataItem = (RadListViewDataItem)e.ListViewItem;
            // Deletion is handed to rlv_weapons_RowDelete with the clicked data item.
            rlv_weapons_RowDelete(dataItem); // try the "virtual" version of the row deleted procedure
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            Telerik.Web.UI.RadListViewEditableItem row = (Telerik.Web.UI.RadListViewEditableItem)e.ListViewItem;
            // Saves the edited row, which also reloads the list, then shows the insert row at the
            // top for the next weapon.
            rlv_weapons_RowUpdating(row); // try the "virtual" version of the row updating procedure
            rlv_weapons.ShowInsertItem(RadListViewInsertItemPosition.FirstItem);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Reloading discards the edit state by clearing EditIndexes.
            LoadIncidentWeapons(pRecordNumber);
        }
    }

    protected void rlv_weapons_PreRender(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Only reloads the weapon list for the current record.
    /// </summary>
    protected void btn_add_weapon_Click(object sender, EventArgs e)
    {
        RadListView rlv_weapons = ((Telerik.Web.UI.RadListView)fv_main.FindControl("rlv_weapons"));
        int pRecordNumber = Convert.ToInt16(((System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_recordnumber")).Text);
        LoadIncidentWeapons(pRecordNumber);
    }

    /// <summary>
    /// Binds the dropdown to weapon codes and descriptions whose StartYearAsOfFall equals the
    /// session school year, so each year has its own option list.
    /// </summary>
    protected void GetWeaponTypeOptions(System.Web.UI.WebControls.DropDownList ddl_weapon_type, RadListViewDataItem item)
    {
        string sqlTableName = "static_discipline_weapon_type_dirs_mn";
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The item argument is not used; every row gets the same option list.
        System.Data.DataTable dt_weapons = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT WeaponCode, WeaponDescription " +
            "FROM " + sqlTableName + " WHERE StartYearAsOfFall = " + schoolYear.ToString() +
            ";");
        ddl_weapon_type.DataSource = dt_weapons;
        ddl_weapon_type.DataValueField = "WeaponCode";
        ddl_weapon_type.DataTextField = "WeaponDescription"; // Weapon Description
        ddl_weapon_type.DataBind();
    }

    /// <summary>
    /// Adjusts the gun and dangerous-weapon sections in the same list view item when a weapon type
    /// is picked, and resets their check boxes.
    /// </summary>
    protected void ddl_weapon_SelectedIndexChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.DropDownList ddl_weapon = (System.Web.UI.WebControls.DropDownList)sender;
        string selected_weapon_type = ddl_weapon.SelectedValue;
        RadListView rlv_weapons = ((Telerik.Web.UI.RadListView)fv_main.FindControl("rlv_weapons"));
        //Get the current item container
        var container = ddl_weapon.Parent.Parent;
        ((System.Web.UI.WebControls.PlaceHolder)container.FindControl("ph_long_gun_or_hand_gun")).Visible = selected_weapon_type == "1" || selected_weapon_type == "2";
        // Hide/show gun-specific checkboxes
        System.Web.UI.WebControls.PlaceHolder ph_long_gun_or_hand_gun = (System.Web.UI.WebControls.PlaceHolder)container.FindControl("ph_long_gun_or_hand_gun");
        // The gun check boxes are looked up inside ph_long_gun_or_hand_gun, which is found in the
        // item two parents above the dropdown.
        System.Web.UI.WebControls.CheckBox cb_gun_loaded = (System.Web.UI.WebControls.CheckBox)ph_long_gun_or_hand_gun.FindControl("cb_gun_loaded");
        System.Web.UI.WebControls.CheckBox cb_gun_cased = (System.Web.UI.WebControls.CheckBox)ph_long_gun_or_hand_gun.FindControl("cb_gun_cased");
        System.Web.UI.WebControls.CheckBox cb_gun_in_trunk_of_vehicle = (System.Web.UI.WebControls.CheckBox)ph_long_gun_or_hand_gun.FindControl("cb_gun_in_trunk_of_vehicle");
        // Every type change clears the three gun check boxes, even when the type stays a gun type.
        cb_gun_loaded.Checked = false;
        cb_gun_cased.Checked = false;
        cb_gun_in_trunk_of_vehicle.Checked = false;
        // Hide show dangerous weapon checkboxes
        ((System.Web.UI.WebControls.PlaceHolder)container.FindControl("ph_weapon_considered_dangerous")).Visible = selected_weapon_type != "0" && selected_weapon_type != "1" && selected_weapon_type != "2";
        System.Web.UI.WebControls.CheckBox cb_dangerous_by_state_statute = (System.Web.UI.WebControls.CheckBox)container.FindControl("cb_dangerous_by_state_statute");
        System.Web.UI.WebControls.CheckBox cb_dangerous_by_federal_statute = (System.Web.UI.WebControls.CheckBox)container.FindControl("cb_dangerous_by_federal_statute");
        // For types "1" and "2" both statute boxes are set to true while their section is hidden;
        // any other type clears both.
        if (selected_weapon_type != "1" && selected_weapon_type != "2")
        {
            cb_dangerous_by_state_statute.Checked = false;
            cb_dangerous_by_federal_statute.Checked = false;
        }
        else
        {
            cb_dangerous_by_state_statute.Checked = true;
            cb_dangerous_by_federal_statute.Checked = true;
        }
    }

    /// <summary>
    /// Builds the weapon row from the edited item and writes it with MySQL INSERT ... ON DUPLICATE
    /// KEY UPDATE, then reloads the list.
    /// </summary>
    private void rlv_weapons_RowUpdating(RadListViewEditableItem row)
    {
        string sqlTableName = "discipline_weapons";
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string curBuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The parent id comes from txt_recordnumber, and the year and building come from the
        // session, so the row is filed under the record open in the form.
        int pRecordNumber = Convert.ToInt16(((System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        string modUser = MySql.Data.MySqlClient.MySqlHelper.EscapeString(((CurrentUserSettings)this.Session["currUserObject"]).UserName);
        System.Web.UI.WebControls.HiddenField hdnAutoSequenceId = (System.Web.UI.WebControls.HiddenField)row.FindControl("hdn_weapon_autosequenceid");
        int sequenceIdValue;
        // A hidden id that is not an integer, e.g. empty on a new row, is sent as "0"; a valid id
        // that matches an existing row makes the statement update that row.
        string sequenceId = int.TryParse(hdnAutoSequenceId.Value, out sequenceIdValue) ? sequenceIdValue.ToString() : "0";
        string weaponType = MySql.Data.MySqlClient.MySqlHelper.EscapeString(((System.Web.UI.WebControls.DropDownList)row.FindControl("ddl_weapon_type")).SelectedValue.ToString());
        // Round-tripping the count through Convert.ToInt32 keeps only a numeric value in the SQL
        // text, and throws if the selection is not a number.
        string numberOfWeaponType = Convert.ToInt32(((System.Web.UI.WebControls.DropDownList)row.FindControl("ddl_number_of_this_weapon_type_involved")).SelectedValue.ToString()).ToString();
        // Check boxes become "1" or "0" literals for the flag columns.
        string isGunLoaded = ((System.Web.UI.WebControls.CheckBox)row.FindControl("cb_gun_loaded")).Checked ? "1" : "0";
        string isGunCased = ((System.Web.UI.WebControls.CheckBox)row.FindControl("cb_gun_cased")).Checked ? "1" : "0";
        string isGunInVehicleTrunk = ((System.Web.UI.WebControls.CheckBox)row.FindControl("cb_gun_in_trunk_of_vehicle")).Checked ? "1" : "0";
        string isDangerousByState = ((System.Web.UI.WebControls.CheckBox)row.FindControl("cb_dangerous_by_state_statute")).Checked ? "1" : "0";
        string isDangerousByFederal = ((System.Web.UI.WebControls.CheckBox)row.FindControl("cb_dangerous_by_federal_statute")).Checked ? "1" : "0";

        // Update changes to sql
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + sqlTableName + " (" +
            "AutoSequenceID, " +
            "YearAsOfFall, " +
            "DbBuildingNumber, " +
            "ParentAutoSequenceID, " +
            "WeaponType, " +
            "NumberOfWeaponsInvolved, " +
            "WasGunLoaded, " +
            "WasGunCased, " +
            "WasGunInTrunkOfVehicle, " +
            "IsWeaponDangerousByStateStatute, " +
            "IsWeaponDangerousByFederalStatutes, " +
            "UpdateUsername, " +
            "UpdateDate" +
            ") VALUES(" +
            " " + sequenceId +
            ", " + schoolYear.ToString() +
            ", " + curBuildingNum +
            ", " + pRecordNumber.ToString() +
            ", '" + weaponType +
            "', " + numberOfWeaponType +
            ", " + isGunLoaded +
            ", " + isGunCased +
            ", " + isGunInVehicleTrunk +
            ", " + isDangerousByState +
            ", " + isDangerousByFederal +
            ", '" + modUser +
            "', Now())" +
            " ON DUPLICATE KEY UPDATE " +
            " YearAsOfFall = " + schoolYear.ToString() +
            ", DbBuildingNumber = " + curBuildingNum +
            ", ParentAutoSequenceID = " + pRecordNumber.ToString() +
            ", WeaponType = '" + weaponType +
            "', NumberOfWeaponsInvolved = " + numberOfWeaponType +
            ", WasGunLoaded = " + isGunLoaded +
            ", WasGunCased = " + isGunCased +
            ", WasGunInTrunkOfVehicle = " + isGunInVehicleTrunk +
            ", IsWeaponDangerousByStateStatute = " + isDangerousByState +
            ", IsWeaponDangerousByFederalStatutes = " + isDangerousByFederal +
            ", UpdateUsername = '" + modUser +
            "', UpdateDate = Now();");
        // Reloading rebinds from the database and leaves every row out of edit mode.
        LoadIncidentWeapons(pRecordNumber);
    }
}
