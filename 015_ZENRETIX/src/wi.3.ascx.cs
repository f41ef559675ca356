/*
 * Manages a student's program history list inside a user control: it checks new date ranges
 * against stored rows, sets which program-specific fields each list item shows, and deletes rows.
 * Each method reads the session value "schoolSpecsYear" as an Int16 year, and queries filter on
 * the control's pStuRefNum value. The validator loads the student's stored rows for one program
 * and year, adds the candidate dates in memory, sorts by begin date and rejects any overlap
 * between neighbouring rows. PreRender first hands the first edit item to
 * rlv_program_history_RowEditing, then toggles visibility for every item by its program code.
 * Delete runs the SQL, may log an event, and then calls DisplayProgramHistory so the list is
 * rebuilt without the removed row.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GalmeNia;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Returns false when the candidate range collides with a stored range for the same student,
    /// program and school year. Example: a stored row runs 9/1/2023–12/15/2023 and the candidate
    /// begins 12/10/2023. After sorting, the stored row comes first, and comparing 12/10 with 12/15
    /// gives a negative result, so the method returns false. A candidate beginning 12/16/2023 gives
    /// a positive result and the method returns true. The candidate is never written to the
    /// database here.
    /// </summary>
    protected bool ValidateBeginAndEndDatesForProgramHistory(string program_code, string begin_date, string end_date)
    {
        // Starts as true and is only ever switched to false, so any single overlapping pair
        // decides the result.
        bool ret_bool = true;
        string p_table_name = "ProgramHistory";
        // Convert.ToInt16 turns a missing session value (null) into 0, and a value outside the
        // Int16 range throws OverflowException.
        Int16 ssy = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]));
        // Each date is selected twice. The M/D/YYYY form, with no leading zeros, is parsed later.
        // The zero-padded YYYY/MM/DD form sorts correctly as plain text. String inputs are passed
        // through MySqlHelper.EscapeString inside quotes, and the numeric year is appended as it
        // is.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT  DATE_FORMAT(BeginDate, '%c/%e/%Y') AS BeginDate , DATE_FORMAT(BeginDate, '%Y/%m/%d') AS BeginDateSort , DATE_FORMAT(EndDate, '%c/%e/%Y') AS EndDate , DATE_FORMAT(EndDate, '%Y/%m/%d') AS EndDateSort  FROM " + p_table_name + "  WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(pStuRefNum ?? "") + "'  AND ProgramCode = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(program_code ?? "") + "' AND YearAsOfFall = " + ssy + " ORDER BY BeginDateSort;");

        // NewRow takes the query's schema, so the candidate row has the same four columns as the
        // stored rows.
        DataRow row = dt.NewRow();
        DateTime parsed_begin_date;
        row["BeginDate"] = begin_date;
        // The sort key must match the SQL YYYY/MM/DD text so the string sort places it
        // chronologically. Example: "9/5/2023" becomes "2023/09/05". The quoted slashes stop the
        // culture's date separator from being used. If begin_date does not parse, the raw text is
        // used and may sort out of place.
        row["BeginDateSort"] = DateTime.TryParse(begin_date, out parsed_begin_date) ? parsed_begin_date.ToString("yyyy'/'MM'/'dd", CultureInfo.InvariantCulture) : begin_date;
        row["EndDate"] = end_date;
        row["EndDateSort"] = end_date;
        dt.Rows.Add(row);

        // Setting Sort on a view does not reorder dt.Rows, so ToTable is needed to get a new table
        // whose row order follows the sort.
        System.Data.DataView view = dt.AsDataView();
        view.Sort = "BeginDateSort ASC";
        dt = view.ToTable();

        // With no stored rows the table holds only the candidate, there is nothing to compare, and
        // the method returns true.
        if (dt.Rows.Count > 1)
        {
            // Only neighbouring rows are compared, each row's end against the next row's begin.
            // The loop does not stop at the first clash, but once ret_bool is false it stays
            // false.
            for (int i = 0; i < dt.Rows.Count - 1; i++)
            {
                string after_this_row_begin_date_string = dt.Rows[i]["BeginDate"].ToString();
                // A blank date falls back to the current moment. For example, a blank end date
                // means the row is treated as running until now.
                DateTime after_this_row_begin_date = DateTime.Now;
                if (after_this_row_begin_date_string != "")
                {
                    // Convert.ToDateTime parses with the current culture and throws
                    // FormatException on text it cannot read. Nothing here catches that, so the
                    // exception reaches the caller.
                    after_this_row_begin_date = Convert.ToDateTime(after_this_row_begin_date_string);
                }
                string after_this_row_end_date_string = dt.Rows[i]["EndDate"].ToString();
                DateTime after_this_row_end_date = DateTime.Now;
                if (after_this_row_end_date_string != "")
                {
                    after_this_row_end_date = Convert.ToDateTime(after_this_row_end_date_string);
                }
                string next_row_begin_date_string = dt.Rows[i + 1]["BeginDate"].ToString();
                DateTime next_row_begin_date = DateTime.Now;
                if (next_row_begin_date_string != "")
                {
                    next_row_begin_date = Convert.ToDateTime(next_row_begin_date_string);
                }

                // The result is positive only when the next row begins strictly after this row
                // ends. It is zero when the two dates are the same instant and negative when the
                // next row begins earlier.
                int is_after_end_date_greater_than_next_begin_date = DateTime.Compare(next_row_begin_date, after_this_row_end_date);

                // A zero result also fails, so a range may not begin on the same date another
                // range ends.
                if (is_after_end_date_greater_than_next_begin_date <= 0) { ret_bool = false; }
            }
        }

        return ret_bool;
    }

    /// <summary>
    /// Runs before each render, so visibility reflects the items as bound on this request. Only the
    /// first edit item is passed to rlv_program_history_RowEditing, and the `as` cast yields null
    /// if that item is not a RadListViewEditableItem.
    /// </summary>
    protected void rlv_program_history_PreRender(object sender, EventArgs e)
    {
        // In this handler the year is used only to relabel two display-mode headers for 2024 and
        // later.
        Int16 ssy = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]));
        if (rlv_program_history.EditItems.Count > 0)
        {
            Telerik.Web.UI.RadListViewEditableItem editedRow = rlv_program_history.EditItems[0] as Telerik.Web.UI.RadListViewEditableItem;
            rlv_program_history_RowEditing(editedRow);
        }

        foreach (Telerik.Web.UI.RadListViewItem item in rlv_program_history.Items)
        {
            // Display-mode items read the program code from txt_program and show read-only labels.
            // Every FindControl result is cast and used directly, so the item template must
            // contain each named control.
            if (!item.IsInEditMode)
            {
                // All program checks below are exact, case-sensitive string comparisons against
                // this text.
                string program = ((TextBox)item.FindControl("txt_program")).Text;

                Label lbl_Head_liep_program_service = (Label)item.FindControl("lbl_Head_liep_program_service");
                Label lbl_liep_program_service = (Label)item.FindControl("lbl_liep_program_service");
                lbl_Head_liep_program_service.Visible = (program == "LIEP") ? true : false;
                lbl_liep_program_service.Visible = (program == "LIEP") ? true : false;

                // Code "H" shows both the unaccompanied youth checkbox and the primary night-time
                // residence pair.
                Label lbl_Head_unaccompanied_youth = (Label)item.FindControl("lbl_Head_unaccompanied_youth");
                CheckBox cb_Head_unaccompanied_youth = (CheckBox)item.FindControl("cb_Head_unaccompanied_youth");
                lbl_Head_unaccompanied_youth.Visible = (program == "H") ? true : false;
                cb_Head_unaccompanied_youth.Visible = (program == "H") ? true : false;

                Label lbl_Head_primary_night_time_residence = (Label)item.FindControl("lbl_Head_primary_night_time_residence");
                Label lbl_primary_night_time_residence = (Label)item.FindControl("lbl_primary_night_time_residence");
                lbl_Head_primary_night_time_residence.Visible = (program == "H") ? true : false;
                lbl_primary_night_time_residence.Visible = (program == "H") ? true : false;

                Label lbl_Head_learning_modality = (Label)item.FindControl("lbl_Head_learning_modality");
                Label lbl_learning_modality = (Label)item.FindControl("lbl_learning_modality");
                lbl_Head_learning_modality.Visible = (program == "LM") ? true : false;
                lbl_learning_modality.Visible = (program == "LM") ? true : false;

                // Code "CTE" shows six pairs: career pathway, IAC code and program areas 1 through
                // 4.
                Label lbl_Head_career_pathway = (Label)item.FindControl("lbl_Head_career_pathway");
                Label lbl_career_pathway = (Label)item.FindControl("lbl_career_pathway");
                lbl_Head_career_pathway.Visible = (program == "CTE") ? true : false;
                lbl_career_pathway.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_iac_code = (Label)item.FindControl("lbl_Head_iac_code");
                Label lbl_iac_code = (Label)item.FindControl("lbl_iac_code");
                lbl_Head_iac_code.Visible = (program == "CTE") ? true : false;
                lbl_iac_code.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_program_area_1 = (Label)item.FindControl("lbl_Head_program_area_1");
                Label lbl_program_area_1 = (Label)item.FindControl("lbl_program_area_1");
                lbl_Head_program_area_1.Visible = (program == "CTE") ? true : false;
                lbl_program_area_1.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_program_area_2 = (Label)item.FindControl("lbl_Head_program_area_2");
                Label lbl_program_area_2 = (Label)item.FindControl("lbl_program_area_2");
                lbl_Head_program_area_2.Visible = (program == "CTE") ? true : false;
                lbl_program_area_2.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_program_area_3 = (Label)item.FindControl("lbl_Head_program_area_3");
                Label lbl_program_area_3 = (Label)item.FindControl("lbl_program_area_3");
                lbl_Head_program_area_3.Visible = (program == "CTE") ? true : false;
                lbl_program_area_3.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_program_area_4 = (Label)item.FindControl("lbl_Head_program_area_4");
                Label lbl_program_area_4 = (Label)item.FindControl("lbl_program_area_4");
                lbl_Head_program_area_4.Visible = (program == "CTE") ? true : false;
                lbl_program_area_4.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_nccep_program_type = (Label)item.FindControl("lbl_Head_nccep_program_type");
                Label lbl_nccep_program_type = (Label)item.FindControl("lbl_nccep_program_type");
                // NCCEP and WBL share the same fields. For 2024 and later only the header text
                // changes, and it is set whether or not the header is visible.
                lbl_Head_nccep_program_type.Visible = ((program == "NCCEP") || (program == "WBL")) ? true : false;
                if (ssy >= 2024)
                {
                    lbl_Head_nccep_program_type.Text = "WBL Program";
                }
                lbl_nccep_program_type.Visible = ((program == "NCCEP") || (program == "WBL")) ? true : false;

                Label lbl_Head_ccep_program_type = (Label)item.FindControl("lbl_Head_ccep_program_type");
                // Works the same way as the NCCEP block above: CCEP and IRC share fields, and the
                // header reads "IRC Program" from 2024 on.
                if (ssy >= 2024)
                {
                    lbl_Head_ccep_program_type.Text = "IRC Program";
                }
                Label lbl_ccep_program_type = (Label)item.FindControl("lbl_ccep_program_type");
                lbl_Head_ccep_program_type.Visible = ((program == "CCEP") || (program == "IRC")) ? true : false;
                lbl_ccep_program_type.Visible = ((program == "CCEP") || (program == "IRC")) ? true : false;

                // The certificated program status pair follows the same CCEP or IRC rule as the
                // program type.
                Label lbl_Head_certificated_program_status = (Label)item.FindControl("lbl_Head_certificated_program_status");
                Label lbl_certificated_program_status = (Label)item.FindControl("lbl_certificated_program_status");
                lbl_Head_certificated_program_status.Visible = ((program == "CCEP") || (program == "IRC")) ? true : false;
                lbl_certificated_program_status.Visible = ((program == "CCEP") || (program == "IRC")) ? true : false;

                Label lbl_Head_career_pathway_status = (Label)item.FindControl("lbl_Head_career_pathway_status");
                Label lbl_career_pathway_status = (Label)item.FindControl("lbl_career_pathway_status");
                lbl_Head_career_pathway_status.Visible = (program == "SERCPP") ? true : false;
                lbl_career_pathway_status.Visible = (program == "SERCPP") ? true : false;

                // The checkbox is found by the id cb_slipa_language_instruction_primary_service.
                // Its header label uses an id without "Head", unlike the other pairs.
                CheckBox lbl_slipa_language_instruction_primary_service = (CheckBox)item.FindControl("cb_slipa_language_instruction_primary_service");
                Label lbl_Head_slipa_language_instruction_primary_service = (Label)item.FindControl("lbl_slipa_language_instruction_primary_service");
                lbl_slipa_language_instruction_primary_service.Visible = (program == "SLIPA") ? true : false;
                lbl_Head_slipa_language_instruction_primary_service.Visible = (program == "SLIPA") ? true : false;

                Label lbl_Head_slipa_language_instruction_service = (Label)item.FindControl("lbl_Head_slipa_language_instruction_service");
                Label lbl_slipa_language_instruction_service = (Label)item.FindControl("lbl_slipa_language_instruction_service");
                lbl_Head_slipa_language_instruction_service.Visible = (program == "SLIPA") ? true : false;
                lbl_slipa_language_instruction_service.Visible = (program == "SLIPA") ? true : false;

                Button btnDelete = (Button)item.FindControl("btnDelete");
                Button btnEdit = (Button)item.FindControl("btnEdit");

                // MIGRANT rows get no Edit or Delete button, so they cannot be changed or removed
                // from this list. They instead show the four MIGRANT-only fields below.
                btnDelete.Visible = (program != "MIGRANT") ? true : false;
                btnEdit.Visible = (program != "MIGRANT") ? true : false;

                Label lbl_Head_PriorityForServices = (Label)item.FindControl("lbl_Head_PriorityForServices");
                Label lbl_PriorityForServices = (Label)item.FindControl("lbl_PriorityForServices");
                lbl_Head_PriorityForServices.Visible = (program == "MIGRANT") ? true : false;
                lbl_PriorityForServices.Visible = (program == "MIGRANT") ? true : false;

                Label lbl_Head_QualifyingArrivalDate = (Label)item.FindControl("lbl_Head_QualifyingArrivalDate");
                Label lbl_QualifyingArrivalDate = (Label)item.FindControl("lbl_QualifyingArrivalDate");
                lbl_Head_QualifyingArrivalDate.Visible = (program == "MIGRANT") ? true : false;
                lbl_QualifyingArrivalDate.Visible = (program == "MIGRANT") ? true : false;
                Label lbl_Head_EligibilityExpirationDate = (Label)item.FindControl("lbl_Head_EligibilityExpirationDate");
                Label lbl_EligibilityExpirationDate = (Label)item.FindControl("lbl_EligibilityExpirationDate");
                lbl_Head_EligibilityExpirationDate.Visible = (program == "MIGRANT") ? true : false;
                lbl_EligibilityExpirationDate.Visible = (program == "MIGRANT") ? true : false;
                Label lbl_Head_LastQualifyingMove = (Label)item.FindControl("lbl_Head_LastQualifyingMove");
                Label lbl_LastQualifyingMove = (Label)item.FindControl("lbl_LastQualifyingMove");
                lbl_Head_LastQualifyingMove.Visible = (program == "MIGRANT") ? true : false;
                lbl_LastQualifyingMove.Visible = (program == "MIGRANT") ? true : false;
                Label lbl_Head_ContinuationOfServicesReasonDescription = (Label)item.FindControl("lbl_Head_ContinuationOfServicesReasonDescription");
                Label lbl_ContinuationOfServicesReasonDescription = (Label)item.FindControl("lbl_ContinuationOfServicesReasonDescription");
                lbl_Head_ContinuationOfServicesReasonDescription.Visible = (program == "MIGRANT") ? true : false;
                lbl_ContinuationOfServicesReasonDescription.Visible = (program == "MIGRANT") ? true : false;

            }

            // Edit-mode items read the code from txt_edit_program and use drop-down lists instead
            // of labels. These headers are not relabeled by year.
            if (item.IsInEditMode)
            {
                string program = ((TextBox)item.FindControl("txt_edit_program")).Text;

                Label lbl_Head_liep_program_service = (Label)item.FindControl("lbl_Head_Edit_liep_program_service");
                DropDownList ddl_liep_program_service = (DropDownList)item.FindControl("ddl_liep_program_service");
                lbl_Head_liep_program_service.Visible = (program == "LIEP") ? true : false;
                ddl_liep_program_service.Visible = (program == "LIEP") ? true : false;

                Label lbl_Head_Edit_yth_flag = (Label)item.FindControl("lbl_Head_Edit_unaccompanied_youth");
                CheckBox cb_yth_flag = (CheckBox)item.FindControl("cb_unaccompanied_youth");
                lbl_Head_Edit_yth_flag.Visible = (program == "H") ? true : false;
                cb_yth_flag.Visible = (program == "H") ? true : false;

                Label lbl_Head_Edit_primary_night_time_residence = (Label)item.FindControl("lbl_Head_Edit_primary_night_time_residence");
                DropDownList ddl_primary_night_time_residence = (DropDownList)item.FindControl("ddl_primary_night_time_residence");
                lbl_Head_Edit_primary_night_time_residence.Visible = (program == "H") ? true : false;
                ddl_primary_night_time_residence.Visible = (program == "H") ? true : false;

                Label lbl_Head_Edit_learning_modality = (Label)item.FindControl("lbl_Head_Edit_learning_modality");
                DropDownList ddl_learning_modality = (DropDownList)item.FindControl("ddl_learning_modality");
                lbl_Head_Edit_learning_modality.Visible = (program == "LM") ? true : false;
                ddl_learning_modality.Visible = (program == "LM") ? true : false;

                Label lbl_Head_Edit_career_pathway = (Label)item.FindControl("lbl_Head_Edit_career_pathway");
                DropDownList ddl_career_pathway = (DropDownList)item.FindControl("ddl_career_pathway");
                lbl_Head_Edit_career_pathway.Visible = (program == "CTE") ? true : false;
                ddl_career_pathway.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_Edit_iac_code = (Label)item.FindControl("lbl_Head_Edit_iac_code");
                DropDownList ddl_iac_code = (DropDownList)item.FindControl("ddl_iac_code");
                lbl_Head_Edit_iac_code.Visible = (program == "CTE") ? true : false;
                ddl_iac_code.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_Edit_program_area_1 = (Label)item.FindControl("lbl_Head_Edit_program_area_1");
                DropDownList ddl_program_area_1 = (DropDownList)item.FindControl("ddl_program_area_1");
                lbl_Head_Edit_program_area_1.Visible = (program == "CTE") ? true : false;
                ddl_program_area_1.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_Edit_program_area_2 = (Label)item.FindControl("lbl_Head_Edit_program_area_2");
                DropDownList ddl_program_area_2 = (DropDownList)item.FindControl("ddl_program_area_2");
                lbl_Head_Edit_program_area_2.Visible = (program == "CTE") ? true : false;
                ddl_program_area_2.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_Edit_program_area_3 = (Label)item.FindControl("lbl_Head_Edit_program_area_3");
                DropDownList ddl_program_area_3 = (DropDownList)item.FindControl("ddl_program_area_3");
                lbl_Head_Edit_program_area_3.Visible = (program == "CTE") ? true : false;
                ddl_program_area_3.Visible = (program == "CTE") ? true : false;

                Label lbl_Head_Edit_program_area_4 = (Label)item.FindControl("lbl_Head_Edit_program_area_4");
                DropDownList ddl_program_area_4 = (DropDownList)item.FindControl("ddl_program_area_4");
                lbl_Head_Edit_program_area_4.Visible = (program == "CTE") ? true : false;
                ddl_program_area_4.Visible = (program == "CTE") ? true : false;

                // NCCEP/WBL and CCEP/IRC pairing matches the display-mode rules above, so both
                // modes show the same set of fields for a given code.
                Label lbl_Head_Edit_nccep_program_type = (Label)item.FindControl("lbl_Head_Edit_nccep_program_type");
                DropDownList ddl_nccep_program_type = (DropDownList)item.FindControl("ddl_nccep_program_type");
                lbl_Head_Edit_nccep_program_type.Visible = ((program == "NCCEP") || (program == "WBL")) ? true : false;
                ddl_nccep_program_type.Visible = ((program == "NCCEP") || (program == "WBL")) ? true : false;

                Label lbl_Head_Edit_ccep_program_type = (Label)item.FindControl("lbl_Head_Edit_ccep_program_type");
                DropDownList ddl_ccep_program_type = (DropDownList)item.FindControl("ddl_ccep_program_type");
                lbl_Head_Edit_ccep_program_type.Visible = ((program == "CCEP") || (program == "IRC")) ? true : false;
                ddl_ccep_program_type.Visible = ((program == "CCEP") || (program == "IRC")) ? true : false;

                Label lbl_Head_Edit_certificated_program_status = (Label)item.FindControl("lbl_Head_Edit_certificated_program_status");
                DropDownList ddl_certificated_program_status = (DropDownList)item.FindControl("ddl_certificated_program_status");
                lbl_Head_Edit_certificated_program_status.Visible = ((program == "CCEP") || (program == "IRC")) ? true : false;
                ddl_certificated_program_status.Visible = ((program == "CCEP") || (program == "IRC")) ? true : false;

                Label lbl_Head_Edit_career_pathway_status = (Label)item.FindControl("lbl_Head_Edit_career_pathway_status");
                DropDownList ddl_career_pathway_status = (DropDownList)item.FindControl("ddl_career_pathway_status");
                lbl_Head_Edit_career_pathway_status.Visible = (program == "SERCPP") ? true : false;
                ddl_career_pathway_status.Visible = (program == "SERCPP") ? true : false;

                CheckBox cb_slipa_language_instruction_primary_service = (CheckBox)item.FindControl("cb_slipa_language_instruction_primary_service");
                Label lbl_Head_Edit_slipa_language_instruction_primary_service = (Label)item.FindControl("lbl_Head_Edit_slipa_language_instruction_primary_service");
                cb_slipa_language_instruction_primary_service.Visible = (program == "SLIPA") ? true : false;
                lbl_Head_Edit_slipa_language_instruction_primary_service.Visible = (program == "SLIPA") ? true : false;

                Label lbl_Head_Edit_slipa_language_instruction_service = (Label)item.FindControl("lbl_Head_Edit_slipa_language_instruction_service");
                DropDownList ddl_slipa_language_instruction_service = (DropDownList)item.FindControl("ddl_slipa_language_instruction_service");
                lbl_Head_Edit_slipa_language_instruction_service.Visible = (program == "SLIPA") ? true : false;
                ddl_slipa_language_instruction_service.Visible = (program == "SLIPA") ? true : false;

                // The onchange handler calls the client function ShowHideProgramHistoryItems with
                // the list's ClientID. This lets the browser re-show fields when the user picks
                // another program, while the server-side settings above follow the text box value.
                DropDownList ddl_program = (DropDownList)item.FindControl("ddl_program");
                ddl_program.Attributes.Add("onchange", "ShowHideProgramHistoryItems('" + ddl_program.ClientID + "')");
            }
        }
    }

    /// <summary>
    /// Deletes one stored row. The row is identified by the AutoSequenceID shown in the item's
    /// lbl_SequenceID label together with the student reference. Both must match, so a sequence id
    /// that belongs to another student deletes nothing.
    /// </summary>
    protected void rlv_program_history_RowDelete(Telerik.Web.UI.RadListViewDataItem row)
    {
        string p_table_name = "ProgramHistory";
        string p_AutoSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;

        // Both values are escaped and quoted, and a null value becomes an empty string before
        // escaping.
        string query = "DELETE FROM " + p_table_name + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(pStuRefNum ?? "") + "' AND AutoSequenceID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(p_AutoSequenceID ?? "") + "';";

        try
        {
            // Logging and the refresh sit inside the same try block. A failure in either of them
            // also produces the delete error alert, even after RunNonQueryTransaction has
            // returned.
            TelmeLio.DataAccess.RunNonQueryTransaction(query);

            Int16 ssy = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]));
            // Builds a four-digit year pair from the last two digits of this year and the next.
            // Example: 2023 gives "2324", and 2099 gives "9900" because 2100 % 100 is 0.
            string FiscalYearLong = String.Format("{0:00}{1:00}", (ssy % 100), ((ssy + 1) % 100));
            // The event is logged only when this check returns true for the student and year pair.
            if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, FiscalYearLong))
            {
                // The same connection object is passed to both the state id lookup and the event
                // logger.
                MySql.Data.MySqlClient.MySqlConnection DBConn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                // If the session has no CurrentUserSettings, the cast or the property access
                // throws, and the catch block shows the alert.
                string StaffID = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                string p_StateCode = Lic_Specs.CurrentBuildingSpecs().lic_State;
                string state_id = DalmeVia.Utilities.GetStateIdFromRefNum(DBConn, pStuRefNum, FiscalYearLong, p_StateCode);
                // The action, the category code, the flag and the message text are fixed literals.
                // Only the ids, the staff name and the year vary.
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(DBConn, "UPDATE", "SPA", true, state_id, pStuRefNum, StaffID, FiscalYearLong, "Student Data - Delete Program History: ");
            }

            // Rebinding runs only after a successful delete, so the list shows the remaining rows.
            DisplayProgramHistory();
        }
        catch
        {
            // The bare catch discards the exception itself. The last argument is false because the
            // string already includes its own script tags, and the "DeleteHistory" key identifies
            // this block to ScriptManager.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteHistory", "<script language='javascript'>alert('There was an error while trying to delete this Program History row.  Please see error log file.'); </script>", false);
        }
    }
}
