/*
 * Drives a student's special education history list, shown in a Telerik RadListView. On every
 * pre-render it reads the school year from session, calls the editing routine to fill the open
 * row's dropdowns, and shows or hides each row's fields by record type ("SSEPA" or "IDEAEvent")
 * and by school-year thresholds. Editing binds each lookup list and reselects the value the row
 * keeps in hidden text boxes, with fallbacks when a stored value is not in the list. Deleting
 * removes the row by student reference and sequence id, logs the change for students the tracking
 * check selects, and reloads the list. The session school year and the student reference field are
 * shared by all of these paths.
 */
using ZENRETIX;
using System;
using System.Data;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    /// <summary>
    /// Runs on every pre-render, after events such as edit, insert or delete have changed the
    /// items, so the visibility set here reflects each row's final state. FindControl returns null
    /// for an ID missing from an item template, and the following .Visible assignment then throws,
    /// so every ID used below must exist in the matching template.
    /// </summary>
    protected void rlv_special_ed_history_PreRender(object sender, EventArgs e)
    {
        // Convert.ToInt16 turns a missing session value into 0, so with no year in session every
        // "< 2019" and "< 2025" rule holds and every ">= 2019" rule fails. A value outside the
        // Int16 range throws.
        int pSelSchoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
 
        #region Set Special Ed History Row INSERT Defaults
        // Only the first edit item is prepared, so the list is handled as having at most one row
        // open for edit or insert at a time.
        if (rlv_special_ed_history.EditItems.Count > 0)
        {
            RadListViewEditableItem editedItem = rlv_special_ed_history.EditItems[0] as RadListViewEditableItem;
            // Because the dropdowns are bound here rather than only when editing starts, they are
            // rebound and reselected from the hidden text boxes on every postback while the row
            // stays open.
            rlv_special_ed_history_RowEditing((RadListViewEditableItem)editedItem);
        }
        #endregion

        #region Show/Hide Row Items Based on Record Type
        // Display rows and edit rows use different templates with different control IDs, so each
        // branch looks up its own set.
        foreach (RadListViewItem item in rlv_special_ed_history.Items)
        {
            // Display rows carry the record type in a label and edit rows in a text box, so each
            // branch reads its own control before toggling fields.
            if (!(item.IsInEditMode))
            {
                // Any type other than "SSEPA" hides every field set in the region below. Only
                // "IDEAEvent" rows get the IDEA placeholders further down, and only from 2026.
                string pRecordType = ((Label)item.FindControl("lbl_record_type")).Text;

                #region Show/Hide Row Labels
                (item.FindControl("lbl_Head_special_ed_begin_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_special_ed_begin_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_special_ed_end_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_special_ed_end_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_head_special_ed_hours_per_week")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_special_ed_hours_per_week")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_head_school_hours_per_week")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_school_hours_per_week")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_initial_special_ed_entry_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_initial_special_ed_entry_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_iep_begin_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_iep_begin_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_iep_end_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_iep_end_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_primary_disability_special_ed_history")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_primary_disability_special_ed_history")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_secondary_disabilities_special_ed_history")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_secondary_disabilities_special_ed_history")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_alternate_test")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("cb_alternate_test")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_setting")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_setting")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_program_level")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_program_level")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_part_c_to_b_transition_delay_reason")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_part_c_to_b_transition_delay_reason")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_service")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_service")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_reason_exited")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_reason_exited")).Visible = (pRecordType == "SSEPA");
                #endregion
                #region Show/Hide PlaceHolders
                // Special Ed Hours | Special Ed Percentage
                (item.FindControl("ph_special_ed_percentage")).Visible = (pSelSchoolSpecsYear < 2019 && pRecordType == "SSEPA");
                (item.FindControl("ph_special_ed_hours")).Visible = (pSelSchoolSpecsYear >= 2019 && pRecordType == "SSEPA");
                (item.FindControl("ph_part_c_to_b_transition_delay_reason")).Visible = (pSelSchoolSpecsYear >= 2023 && pSelSchoolSpecsYear > 2026 && pRecordType == "SSEPA");
                (item.FindControl("ph_placement_type")).Visible = (pSelSchoolSpecsYear < 2025 && pRecordType == "SSEPA");
                #endregion
                #region School Hours Per Week Not Reported After 2019-2020
                // These four labels are toggled for SSEPA rows above; the block below only marks
                // them gray with a tooltip and does not hide them.
                Label lb_hours_head = ((Label)item.FindControl("lbl_head_special_ed_hours_per_week"));
                Label lb_hours = ((Label)item.FindControl("lbl_special_ed_hours_per_week"));
                Label lb_school_hours_head = ((Label)item.FindControl("lbl_head_school_hours_per_week"));
                Label lb_school_hours = ((Label)item.FindControl("lbl_school_hours_per_week"));

                // For example, year 2020 keeps the SSEPA hours labels visible but gray, with the
                // tooltip. Year 2019 leaves them unmarked, and year 2018 hides the hours
                // placeholder and shows the percentage one instead.
                if (pSelSchoolSpecsYear >= 2020)
                {
                    lb_hours_head.ToolTip = "Special Ed Hours Per Week not reported to NDE after 2019-2020 school year";
                    lb_hours.ToolTip = "Special Ed Hours Per Week not reported to NDE after 2019-2020 school year";
                    lb_school_hours_head.ToolTip = "School Hours Per Week not reported to NDE after 2019-2020 school year";
                    lb_school_hours.ToolTip = "School Hours Per Week not reported to NDE after 2019-2020 school year";

                    lb_hours_head.BackColor = System.Drawing.Color.Gray;
                    lb_hours.BackColor = System.Drawing.Color.Gray;
                    lb_school_hours_head.BackColor = System.Drawing.Color.Gray;
                    lb_school_hours.BackColor = System.Drawing.Color.Gray;
                }
                #endregion
                (item.FindControl("ph_IDEA_dates")).Visible = (pSelSchoolSpecsYear >= 2026 && pRecordType == "IDEAEvent");
                (item.FindControl("ph_IDEA_event")).Visible = (pSelSchoolSpecsYear >= 2026 && pRecordType == "IDEAEvent");
            }
            else
            {
                // This is the same text box that RowEditing reads to select the record-type
                // dropdown, so the fields shown here match the type the dropdown opens with.
                string pRecordType = ((TextBox)item.FindControl("txt_record_type")).Text;

                #region Show/Hide Edit Row Labels
                (item.FindControl("lbl_Head_Edit_special_ed_begin_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_special_ed_begin_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("img_btn101")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_Edit_special_ed_end_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_special_ed_end_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("img_btn102")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_head_edit_special_ed_hours_per_week")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_special_ed_hours_per_week")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_head_edit_school_hours_per_week")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_school_hours_per_week")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_edit_initial_special_ed_entry_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_initial_special_ed_entry_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("img_btn135")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_Edit_iep_begin_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_iep_begin_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("img_btn134")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_Edit_iep_end_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("txt_iep_end_date")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("img_btn133")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_Edit_primary_disability_special_ed_history")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("ddl_primary_disability_special_ed_history")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_Edit_secondary_disabilities_special_ed_history")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("rcb_secondary_disabilities")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_alternate_test")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("cb_alternate_test")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_Edit_setting")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("ddl_setting")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_Edit_program_level")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("ddl_program_level")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_edit_part_c_to_b_transition_delay_reason")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("ddl_part_c_to_b_transition_delay_reason")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_Edit_service")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("ddl_service")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("lbl_Head_Edit_reason_exited")).Visible = (pRecordType == "SSEPA");
                (item.FindControl("ddl_reason_exited")).Visible = (pRecordType == "SSEPA");
                #endregion

                #region Show/Hide Edit PlaceHolders
                // Special Ed Hours | Special Ed Percentage
                (item.FindControl("ph_special_ed_percentage")).Visible = (pSelSchoolSpecsYear < 2019 && pRecordType == "SSEPA");
                (item.FindControl("ph_special_ed_hours")).Visible = (pSelSchoolSpecsYear >= 2019 && pRecordType == "SSEPA");
                (item.FindControl("ph_part_c_to_b_transition_delay_reason")).Visible = (pSelSchoolSpecsYear >= 2023 && pSelSchoolSpecsYear > 2026 && pRecordType == "SSEPA");
                (item.FindControl("ph_placement_type")).Visible = (pSelSchoolSpecsYear < 2025 && pRecordType == "SSEPA");
                #endregion

                #region School Hours Per Week Not Reported After 2019-2020
                // The hours inputs are marked below whatever the record type. For non-SSEPA rows
                // they are already hidden, so the marking only shows on SSEPA rows.
                TextBox tBox1 = ((TextBox)item.FindControl("txt_special_ed_hours_per_week"));
                TextBox tBox2 = ((TextBox)item.FindControl("txt_school_hours_per_week"));
                Label lbl1 = ((Label)item.FindControl("lbl_head_edit_special_ed_hours_per_week"));
                Label lbl2 = ((Label)item.FindControl("lbl_head_edit_school_hours_per_week"));
                DropDownList ddlRecType = (DropDownList)item.FindControl("ddl_record_type");
                // The browser function receives the dropdown's ClientID so it can find that
                // dropdown and switch fields as the user changes the type. The server rules above
                // apply again on the next pre-render.
                ddlRecType.Attributes.Add("onchange", "ShowHideSpecialEdHistoryItems('" + ddlRecType.ClientID + "')");

                // From 2020 both hours text boxes are disabled. Browsers do not submit disabled
                // inputs, so the user cannot enter these hours for those years.
                if (pSelSchoolSpecsYear >= 2020)
                {
                    tBox1.Enabled = false;
                    tBox1.BackColor = System.Drawing.Color.Gray;
                    tBox1.ToolTip = "Special Ed Hours Per Week not reported to NDE after 2019-2020 school year";
                    tBox2.Enabled = false;
                    tBox2.BackColor = System.Drawing.Color.Gray;
                    tBox2.ToolTip = "School Hours Per Week not reported to NDE after 2019-2020 school year";

                    lbl2.Enabled = false;
                    lbl1.Enabled = false;
                    lbl2.ToolTip = "School Hours Per Week not reported to NDE after 2019-2020 school year";
                    lbl1.ToolTip = "Special Ed Hours Per Week not reported to NDE after 2019-2020 school year";
                }
                #endregion
                #region IDEA EEvent Dates/Event
                (item.FindControl("ph_IDEA_dates")).Visible = (pSelSchoolSpecsYear>=2026 && pRecordType == "IDEAEvent");
                (item.FindControl("ph_IDEA_event")).Visible = (pSelSchoolSpecsYear >= 2026 && pRecordType == "IDEAEvent");
                #endregion
            }
        }

        #endregion Show/Hide Row Items Based on Record Type
    }
    /// <summary>
    /// Deletes one history row, identified by the sequence id in its label and the student's
    /// reference number, then rebuilds the list.
    /// </summary>
    protected void rlv_special_ed_history_RowDelete(RadListViewDataItem row)
    {
        string pTableName = "SpecialEdHistory";

        string pSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;
        int num_items = rlv_special_ed_history.Items.Count;

        #region Delete Special Ed History

        // SqlNumber reduces both ids to plain integer text or NULL. A SQL comparison with NULL
        // matches no row, so a non-numeric id deletes nothing. For example, sequence "17" gives
        // "AutoSequenceID = 17", and "" gives "AutoSequenceID = NULL".
        string sqlStr = "DELETE FROM " + pTableName + " WHERE StuRefNum = " + SqlNumber(pStuRefNum) + " AND AutoSequenceID = " + SqlNumber(pSequenceID) + ";";
        // Any exception in this block ends in the same alert, including one from the event logging
        // or from the reload after a delete that succeeded.
        try
        {
            // The delete runs first; logging and reloading happen only if it returns without
            // throwing.
            TelmeLio.DataAccess.RunNonQueryTransaction(sqlStr);
            #region Grad Reporting -- Log Row Delete to RalvoBexEventTracker
            // For example, year 2023 gives code "2324" and 2099 gives "9900": both parts are taken
            // modulo 100 and padded to two digits.
            int pSelSchoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            string pSelSchoolSpecsYearCode = String.Format("{0:00}{1:00}", (pSelSchoolSpecsYear % 100), ((pSelSchoolSpecsYear + 1) % 100));
            // Only students that the tracking check selects for this year code get an event; other
            // students are deleted without logging.
            if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, pSelSchoolSpecsYearCode))
            {
                MySql.Data.MySqlClient.MySqlConnection conn2 = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                // If the session has no user object, the cast yields null and reading UserName
                // throws, which lands in the catch below.
                string pPeformedBy = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                DataTable dtbl = new DataTable();
                // The state code comes from the current building's settings and is needed to turn
                // the student reference into a state id.
                string pStateCode = Lic_Specs.CurrentBuildingSpecs().lic_State;
                string pStateID = DalmeVia.Utilities.GetStateIdFromRefNum(conn2, pStuRefNum, pSelSchoolSpecsYearCode, pStateCode);
                // Records the delete as an "UPDATE" event for "SSEPA", with the state id, student
                // reference, acting user, year code and a fixed description.
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn2, "UPDATE", "SSEPA", true, pStateID, pStuRefNum, pPeformedBy, pSelSchoolSpecsYearCode, ("Student Data - Delete Special Ed History: "));
            }
            #endregion
            // Reloading rebinds the list without the deleted row before the pre-render pass sets
            // visibility.
            LoadSpecialEdHistory();
        }
        catch
        {
            // After a failure, the details are read from the data access layer's static
            // properties.
            string pErrorCode = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;
            string pErrorNumber = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string pErrorMessage = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string pStackTrace = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string pErrSource = SolviVex.DataAccess_thread_safe.DatabaseSource;

            // Registered under the key "DeleteHistory" for the page type, so repeated registration
            // in one request emits one alert.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "DeleteHistory", "<script language='javascript'>alert('There was an error while trying to delete this Special Ed History row.  Please see error log file.'); </script>", false);
        }
        #endregion
    }

    /// <summary>
    /// Returns the canonical integer text, or the SQL keyword NULL. With default styles,
    /// long.TryParse accepts surrounding whitespace and a leading sign: " 42" gives "42" and "-3"
    /// gives "-3", while "4.5", "" and null give "NULL".
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    /// <summary>
    /// Prepares the open row by binding every lookup list and selecting the value stored in the
    /// template's hidden text boxes. PreRender calls it on each request while an edit item is open,
    /// not only when editing begins.
    /// </summary>
    protected void rlv_special_ed_history_RowEditing(RadListViewEditableItem row)
    {
        #region School Year Determination, NEEDS Initialization, LOAD DropDowns
        // Uses the same year derivation as delete. The descriptor loaders receive the code form
        // (2023 gives "2324"), while the Disabilities query below uses the full year.
        int pSchoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string pSchoolSpecsYearCode = String.Format("{0:00}{1:00}", (pSchoolSpecsYear % 100), ((pSchoolSpecsYear + 1) % 100));
        // The connection is only handed to the descriptor loaders below; this method never opens
        // it itself.
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string pSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;
        TextBox txtBegDate = (TextBox)row.FindControl("txt_special_ed_begin_date");
        TextBox txtEndDate = (TextBox)row.FindControl("txt_special_ed_end_date");
        // Puts keyboard focus on the begin date when the row is rendered.
        txtBegDate.Focus();
        
        #region 2023 New/Edit Special Ed History Items - Ralvobex
        
        #region Record Type

        DropDownList record_type = (DropDownList)row.FindControl("ddl_record_type");
        string pRecordType = ((TextBox)row.FindControl("txt_record_type")).Text;
        // The record types come from the list for the control's state value.
        DataTable dtb1 = QualaRix.SpecialEducation.LoadSpecialEdHistoryRecordTypes(state);
        record_type.DataValueField = "Value";
        record_type.DataTextField = "Text";
        record_type.DataSource = dtb1;
        record_type.DataBind();
        // DropDownList throws when the selected value is not among its items. The catch keeps the
        // stored value by adding it as a labelled item: stored "X" becomes a new item "Value of
        // 'X' is Invalid." with value "X", selected, so the row still shows and posts its stored
        // type.
        try
        {
            record_type.SelectedValue = pRecordType;
        }
        catch (Exception)
        {
            ListItem li = new ListItem();
            li.Text = "Value of '" + pRecordType + "' is Invalid.";
            li.Value = pRecordType;
            record_type.Items.Add(li);
            record_type.SelectedValue = pRecordType;
        }

        #endregion Record Type

        #region Primary Disability
        DropDownList primary_disability = (DropDownList)row.FindControl("ddl_primary_disability_special_ed_history");
        string pPrimary_Disability_t = ((TextBox)row.FindControl("txt_primary_disability_special_ed_history")).Text;
        // From 2023, primary disabilities come from the descriptor table for the year code, shown
        // with longer short descriptions. Earlier years use a fixed Value/Text table.
        if (pSchoolSpecsYear >= 2023)
        {
            RenteRio.RalvoBexControls.LoadDescriptorDDL(primary_disability, "DisabilityDescriptors", pSchoolSpecsYearCode, conn, null, "LongerShortDescription");
            // If binding or selecting fails, for example because the stored code is missing from
            // the year's descriptors, the selection falls back to the empty value.
            try
            {
                primary_disability.DataBind();
                primary_disability.SelectedValue = pPrimary_Disability_t;
            }
            catch
            {
                primary_disability.SelectedValue = "";
            }
        }
        else
        {
            DataTable dtb2 = NorleTro.Student.LoadPrimaryDisability_RalvoBex();
            primary_disability.DataValueField = "Value";
            primary_disability.DataTextField = "Text";
            primary_disability.DataSource = dtb2;
            primary_disability.DataBind();
            // This branch has no catch, so a stored value missing from the older list lets the
            // exception leave this method and the pre-render that called it.
            primary_disability.SelectedValue = pPrimary_Disability_t;
        }
        #endregion Primary Disability

        #region Secondary Disabilities
        // Secondary disabilities are loaded only from 2023. For earlier years the combo box keeps
        // whatever the template gives it.
        if (pSchoolSpecsYear >= 2023)
        {
            RadComboBox secondaryDisabilitiesValue = (RadComboBox)row.FindControl("rcb_secondary_disabilities");
            string pTableName_Code = "Disabilities";
            // Selects this row's non-primary disability rows (OrderOfDisability other than 1) for
            // the full year, sequence id and student. A new row with a non-numeric sequence id
            // gives "ParentAutoSequenceID = NULL", which matches nothing, so no box is checked.
            DataTable pSelectedDisabilities_DataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + pTableName_Code + " WHERE YearAsOfFall = " + pSchoolSpecsYear.ToString() + " AND ParentAutoSequenceID = " + SqlNumber(pSequenceID) + " AND OrderOfDisability != 1  AND StuRefNum = "+SqlNumber(pStuRefNum)+";");

            // This text is passed as the loader's third argument, together with an empty extra
            // filter.
            String Top150 = "LIMIT 150";
            String extraWhereClause = "";
            ralvobex_zenretix.LoadDescriptorRadComboBox(secondaryDisabilitiesValue, "DisabilityDescriptors", Top150, extraWhereClause, pSchoolSpecsYearCode, conn, null, "LongerShortDescription");

            // Each combo item is checked when any selected row has its value as DisabilityCode.
            // For example, rows with codes "A" and "B" check those two items and leave the rest
            // unchecked, including items that were checked before this rebind.
            foreach (RadComboBoxItem item in secondaryDisabilitiesValue.Items)
            {
                string dd = item.Value;
                System.Data.DataRow[] filas_encontradas = pSelectedDisabilities_DataTable.Select("DisabilityCode='" + dd + "'");
                item.Checked = (filas_encontradas.Length != 0);
                
                // The item that equals the primary disability stays listed but disabled, so it
                // cannot also be ticked as a secondary one.
                if (dd == pPrimary_Disability_t)
                {
                    item.Enabled = false;
                }
            }
        }
        #endregion Secondary Disabilities

        #region Setting
        // Setting, service, program level, transition reason, placement type and reason exited all
        // follow one pattern: bind a fixed Value/Text table and select the stored value, with no
        // catch around the selection.
        DropDownList setting = (DropDownList)row.FindControl("ddl_setting");
        string pSetting = ((TextBox)row.FindControl("txt_setting")).Text;
        DataTable dtb3 = NorleTro.Student.LoadSpecialEdSetting_RalvoBex();
        setting.DataValueField = "Value";
        setting.DataTextField = "Text";
        setting.DataSource = dtb3;
        setting.DataBind();
        setting.SelectedValue = pSetting;
        #endregion Setting

        #region Service
        DropDownList service = (DropDownList)row.FindControl("ddl_service");
        string pServiceCode = ((TextBox)row.FindControl("txt_service")).Text;
        DataTable dtb4 = NorleTro.Student.LoadSpecialEdService_RalvoBex();
        service.DataValueField = "Value";
        service.DataTextField = "Text";
        service.DataSource = dtb4;
        service.DataBind();
        service.SelectedValue = pServiceCode;
        #endregion Service

        #region Program Level
        DropDownList program_level = (DropDownList)row.FindControl("ddl_program_level");
        string pProgramLevel = ((TextBox)row.FindControl("txt_program_level")).Text;
        // Stored levels are padded to two digits to match the list values: "5" becomes "05", "12"
        // is unchanged, and "" becomes "00". Only "0" is kept as it is.
        if (pProgramLevel != "0")
        {
            pProgramLevel = pProgramLevel.PadLeft(2, '0');
        }
        DataTable dtb5 = NorleTro.Student.LoadSpecialEdProgramLevel_RalvoBex();
        program_level.DataValueField = "Value";
        program_level.DataTextField = "Text";
        program_level.DataSource = dtb5;
        program_level.DataBind();
        program_level.SelectedValue = pProgramLevel;
        #endregion Program Level

        #region Part C To B Transition Date Delay Reason
        // This list is bound for every year, even though the pre-render hides its placeholder for
        // most of them.
        DropDownList part_c_to_b_transition_delay_reason = (DropDownList)row.FindControl("ddl_part_c_to_b_transition_delay_reason");
        string pTransitionDelayReason = ((TextBox)row.FindControl("txt_part_c_to_b_transition_delay_reason")).Text;
        DataTable dtb5a = NorleTro.Student.LoadSpecialEdPartCtoBTransitionDelayReason_RalvoBex();
        part_c_to_b_transition_delay_reason.DataValueField = "Value";
        part_c_to_b_transition_delay_reason.DataTextField = "Text";
        part_c_to_b_transition_delay_reason.DataSource = dtb5a;
        part_c_to_b_transition_delay_reason.DataBind();
        part_c_to_b_transition_delay_reason.SelectedValue = pTransitionDelayReason;
        #endregion Part C To B Transition Date Delay Reason

        #region Placement Type - Nebraska
        // Placement types are bound for every year, although the pre-render shows their
        // placeholder only before 2025 on SSEPA rows.
        DropDownList placement_type = (DropDownList)row.FindControl("ddl_placement_type");
        String pPlacementType = ((TextBox)row.FindControl("txt_placement_type")).Text;
        DataTable dtb5b = NorleTro.Student.LoadSpecialEdPlacementType_NE();
        placement_type.DataValueField = "Value";
        placement_type.DataTextField = "Text";
        placement_type.DataSource = dtb5b;
        placement_type.DataBind();
        placement_type.SelectedValue = pPlacementType;
        #endregion Placement Type

        #region Reason Exited
        DropDownList reason_exited = (DropDownList)row.FindControl("ddl_reason_exited");
        string pReasonExited = ((TextBox)row.FindControl("txt_reason_exited")).Text;
        DataTable dtb6 = NorleTro.Student.LoadSpecialEdReasonExited_RalvoBex_NE();
        reason_exited.DataValueField = "Value";
        reason_exited.DataTextField = "Text";
        reason_exited.DataSource = dtb6;
        reason_exited.DataBind();
        reason_exited.SelectedValue = pReasonExited;
        #endregion Reason Exited

        #region IDEA Event
        // The IDEA lists are bound for every year, though their placeholders are shown only from
        // 2026 on IDEAEvent rows. A failed bind or selection falls back to the empty value, as
        // with primary disability.
        DropDownList idea_event = (DropDownList)row.FindControl("ddl_IDEA_event");
        string pIdeaEvent = ((TextBox)row.FindControl("txt_IDEA_event")).Text;
        RenteRio.RalvoBexControls.LoadDescriptorDDL(idea_event, "IDEAEventDescriptors", pSchoolSpecsYearCode, conn, null, "shortDescription");
        try
        {
            idea_event.DataBind();
            idea_event.SelectedValue = pIdeaEvent;
        }
        catch
        {
            idea_event.SelectedValue = "";
        }
        #endregion IDEA Event

        #region IDEA Event Reason
        // Event reasons come from their own descriptor table, shown by short description, with the
        // same empty-value fallback.
        DropDownList idea_event_reason = (DropDownList)row.FindControl("ddl_IDEA_event_reason");
        string pIeventReasonCode = ((TextBox)row.FindControl("txt_IDEA_event_reason")).Text;
        RenteRio.RalvoBexControls.LoadDescriptorDDL(idea_event_reason, "EventReasonDescriptors", pSchoolSpecsYearCode, conn, null, "shortDescription");
        try
        {
            idea_event_reason.DataBind();
            idea_event_reason.SelectedValue = pIeventReasonCode;
        }
        catch
        {
            idea_event_reason.SelectedValue = "";
        }
        #endregion IDEA Event Reason
        #endregion
        #endregion School Year Determination, NEEDS Initialization, LOAD DropDowns
    }

    protected void rcb_secondary_disabilities_DataBound(object sender, EventArgs e)
    {
    }
    protected void rcb_secondary_disabilities_ItemChecked(object sender, RadComboBoxItemEventArgs e)
    {

    }
    /// <summary>
    /// Adding a row is handed entirely to AddStudentSpecialEducationHistoryData; this handler adds
    /// no checks of its own.
    /// </summary>
    protected void btn_add_special_ed_history_Click(object sender, EventArgs e)
    {
        AddStudentSpecialEducationHistoryData();
    }
}
