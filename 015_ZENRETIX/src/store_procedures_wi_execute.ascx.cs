/*
 * Backs a student record control with grids for tribal affiliations, removals, lunch transactions
 * and custom fields. Each Load method queries the database for the student in pStuRefNum, binds a
 * GridView and refreshes its update panel. Row handlers edit, cancel, delete or update one row and
 * then call the matching Load method, so the grid is rebuilt from the database rather than from
 * view state. Add buttons insert a placeholder row whose UpdateDate is 1900-01-01, reload, and
 * post back an Edit command for that row. Updates compare the update date shown in the row with
 * the stored one, and on a mismatch they alert the user and refuse to save.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
    /// O'Neil becomes O''Neil; null is returned as null, so a null value adds nothing to the
    /// concatenated SQL.
    /// </summary>
    private static string EscapeSqlLiteral(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }//end EscapeSqlLiteral

    /// <summary>
    /// Leaves edit mode for a tribal affiliation row, and first discards the row if it is still the
    /// placeholder inserted by btn_add_tribal_affiliation_Click.
    /// </summary>
    protected void gv_tribal_affiliation_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        String tableName = "tribalAffiliation";
        // The edited row must be read before EditIndex is reset below, because after the reset
        // there is no way to tell which row was open.
        GridViewRow grv = gv_tribal_affiliation.Rows[gv_tribal_affiliation.EditIndex];
        // btn_add_tribal_affiliation_Click stores UpdateDate as 1900-01-01, so a row whose shown
        // update date still contains 1/1/1900 has never been saved; cancelling its first edit
        // deletes it instead of leaving a blank record behind.
        if (((TextBox)grv.FindControl("txt_tribal_affiliation_update_date")).Text.Contains("1/1/1900"))
        {
            int recordNumber = Convert.ToInt32(((TextBox)grv.FindControl("txt_tribal_affiliation_record_number")).Text);

            // Matching on both AutoSequenceID and StuRefNum limits the delete to a row that
            // belongs to the current student.
            String deleteQuery = "DELETE FROM " + tableName + " WHERE AutoSequenceID = " + recordNumber + " AND StuRefNum = " + pStuRefNum + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);
        }

        // -1 takes the grid out of edit mode; the reload then renders every row in its read-only
        // template.
        gv_tribal_affiliation.EditIndex = -1;
        LoadStudentTribalAffiliation();
    }//end gv_tribal_affiliation_RowCancelingEdit

    /// <summary>
    /// Hard-deletes one tribal affiliation row and reloads the grid only if the delete did not
    /// throw.
    /// </summary>
    protected void gv_tribal_affiliation_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string tableName = "tribalAffiliation";
        // The record number comes from a textbox in the row template; Convert.ToInt32 throws on
        // non-numeric text, and this happens before the try block, so that error is not turned
        // into the alert below.
        int recordNumber = Convert.ToInt32(((TextBox)gv_tribal_affiliation.Rows[e.RowIndex].FindControl("txt_tribal_affiliation_record_number")).Text);

        String deleteQuery = "DELETE FROM " + tableName + " WHERE AutoSequenceID = " + recordNumber + " AND StuRefNum = " + pStuRefNum + ";";
        try
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);
            LoadStudentTribalAffiliation();
        }//end try
        catch
        {
            int databaseErrorCode = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;
            int databaseErrorNumber = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string databaseErrorMessage = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string databaseStackTrace = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string databaseSource = SolviVex.DataAccess_thread_safe.DatabaseSource;
            // Any failure in the delete or the reload ends here: the user sees a browser alert and
            // the grid is left as it was.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteTribalAffiliation", "<script language='javascript'>alert('There was an error while trying to delete this Tribal Affiliation row.  Please see error log file.'); </script>", false);
        }//end catch

    }//end gv_tribal_affiliation_RowDeleting

    /// <summary>
    /// Saves an edited tribal affiliation row after two checks: only one primary affiliation per
    /// student, and no save by another user since the row was loaded.
    /// </summary>
    protected void gv_tribal_affiliation_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string tableName = "tribalAffiliation";

        // The session user object supplies the name written to UpdateUsername; a missing session
        // entry makes this cast throw a NullReferenceException when UserName is read.
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        GridViewRow grv = gv_tribal_affiliation.Rows[e.RowIndex];
        Int64 rowLocation = grv.RowIndex;
        // Clearing the marker to -1 first means a row stays flagged only if this update runs into
        // a conflict again.
        hdn_concurrency_tribal_affiliation.Value = "-1";

        // Parsing to int and back turns the text into plain digits and throws on anything that is
        // not an integer.
        string recordNumber = Convert.ToInt32(((TextBox)grv.FindControl("txt_tribal_affiliation_record_number")).Text).ToString();
        string tribalAffiliationList = ((DropDownList)grv.FindControl("ddl_tribal_affiliation")).SelectedValue;
        bool isPrimaryTribalAffiliation = ((CheckBox)grv.FindControl("cb_primary_tribal_affiliation")).Checked;
        string updateDate = ((TextBox)grv.FindControl("txt_tribal_affiliation_update_date")).Text;
        //used by the check for multiple primary tribal affiliation check
        DataTable dtCurrentPrimaryTribalAffiliationCount;

        // Finds this student's other rows that are flagged primary and have a different tribal
        // code; the row being saved is excluded by its code, not by its record number.
        dtCurrentPrimaryTribalAffiliationCount = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                             " FROM " + tableName + " WHERE StuRefNum = " + pStuRefNum + " AND IsPrimaryTribalAffiliation = 1 " +
                                             " AND TribalCode != '" + EscapeSqlLiteral(tribalAffiliationList) + "';");
        //display warning if user attempts to save a different primary tribal affiliation; student MUST only ever have 1
        lbl_multiple_tribal_affiliation_warning.Visible = (isPrimaryTribalAffiliation && dtCurrentPrimaryTribalAffiliationCount.Rows.Count > 0) ||
                                                          dtCurrentPrimaryTribalAffiliationCount.Rows.Count > 1;
        // Example: the student has a primary row with code X and the user marks code Y as primary;
        // the query returns 1 row, so the warning shows and the method returns with the row still
        // in edit mode and nothing saved. If two or more other primary rows exist but this row is
        // not marked primary, the warning still shows, but the save goes ahead.
        if (isPrimaryTribalAffiliation && dtCurrentPrimaryTribalAffiliationCount.Rows.Count > 0)
        {
            return;
        }//end if checking for multiple student tribal affiliation

        string currentStudentUpdateDate;
        DataTable dtCurrentStudentUpdateDate;


        // The stored update date is fetched as formatted text so that it can be compared as a
        // string with the date text held in the row.
        dtCurrentStudentUpdateDate =
        TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                             " FROM " + tableName + " WHERE AutoSequenceID = " + recordNumber + ";"); ;


        // If no row has this AutoSequenceID any more, Rows[0] throws an IndexOutOfRangeException.
        currentStudentUpdateDate = dtCurrentStudentUpdateDate.Rows[0]["UpdateDate"].ToString();

        // Equal strings mean nobody has saved this row since the page was rendered; this is the
        // only path that writes.
        if (updateDate == currentStudentUpdateDate)
        {
            // Booleans concatenate as True or False, which MySQL reads as boolean literals.
            // UpdateDate = NOW() gives the row a new stamp, so any other page still showing the
            // old date will fail the comparison above.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET " +
                                                                 " StuRefNum = " + pStuRefNum + " , " +
                                                                 " TribalCode = '" + tribalAffiliationList.Replace("'", "''") + "' , " +
                                                                 " IsPrimaryTribalAffiliation = " + isPrimaryTribalAffiliation + ", " +
                                                                 " UpdateUsername = '" + EscapeSqlLiteral(userName) + "' , " +
                                                                 " UpdateDate = NOW() " +
                                                                 " WHERE AutoSequenceID = " + recordNumber + " AND StuRefNum = " + pStuRefNum + ";");
            // The extra event logging runs only when the state check returns true.
            if (PrireTia.Common.IsRalvoBexState())
            {
                short SchoolYearAtFallStart = Convert.ToInt16(Session["schoolSpecsYear"]);
                // Builds a four-digit year pair from the fall start year, e.g. 2023 gives 23 and
                // 24, so schoolYear is "2324".
                string schoolYear = String.Format("{0:00}{1:00}", SchoolYearAtFallStart % 100, (SchoolYearAtFallStart + 1) % 100);
                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                // The event carries the state ID looked up from the reference number for that
                // school year, together with the user and a description naming the tribal
                // affiliation data.
                if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, schoolYear))
                {
                    string localStudentUniqueID = DalmeVia.Utilities.GetStateIdFromRefNum(conn, pStuRefNum, schoolYear, state);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "DELETE", "StudentExpanded", true, localStudentUniqueID, pStuRefNum, userName, schoolYear, "Student Data - TribalAffiliation: ");
                }//record was changed on current school's state reporting student list, log an RalvoBex event
            }//end if ralvobex state
        }
        else
        {
            // On a conflict the user is alerted, the row index is stored in the hidden field, and
            // edit mode ends; the reload then shows the values the other user saved.
            ScriptManager.RegisterClientScriptBlock(update_panel_tribal_affiliations, this.GetType(), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_tribal_affiliation.Value = rowLocation.ToString();
            gv_tribal_affiliation.EditIndex = -1;
            LoadStudentTribalAffiliation();
            return;
        }//end else

        // After a successful save the grid leaves edit mode and is rebuilt from the database.
        gv_tribal_affiliation.EditIndex = -1;
        LoadStudentTribalAffiliation();
    }//end gv_tribal_affiliation_RowUpdating

    /// <summary>
    /// Adds a placeholder tribal affiliation and opens it for editing. This is allowed only when
    /// the American Indian checkbox is checked.
    /// </summary>
    protected void btn_add_tribal_affiliation_Click(object sender, EventArgs e)
    {
        if (cb_american_indian.Checked)
        {
            string tableName = "tribalAffiliation";
            string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            // The 'not-specified' code and the 1900-01-01 update date mark the row as unsaved; the
            // cancel handler looks for that date to remove the row.
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tableName + " (StuRefNum, TribalCode, UpdateUsername, UpdateDate) VALUES (" + pStuRefNum + ",'not-specified','" + EscapeSqlLiteral(userName) + "', '1900-01-01')");
            LoadStudentTribalAffiliation();

            // The row with the largest record number is taken to be the one just inserted.
            // Example: record numbers 12, 40 and 31 leave bigInt = 40 and rowNum = 1.
            Int64 bigInt = -1;
            int rowNum = -1;
            string tempString = "";

            //identify which row to edit
            for (int i = 0; i < gv_tribal_affiliation.Rows.Count; i++)
            {

                tempString = ((TextBox)gv_tribal_affiliation.Rows[i].FindControl("txt_tribal_affiliation_record_number")).Text;
                if (bigInt < Convert.ToInt32(tempString))
                {
                    bigInt = Convert.ToInt32(tempString);
                    rowNum = i;
                }//end if
            }//end for loop
            if (rowNum >= 0)
            {
                // Posts back an Edit command for that row index on the next request, which makes
                // the grid raise its RowEditing event. The hard-coded control path has to match
                // where the grid sits in the page.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "AutoEditScript", "<script language='javascript'>__doPostBack('ctl00$ContentPlaceHolder_main$tab_container1$tab_panel_race$gv_tribal_affiliation','Edit$" + rowNum + "');</script>", false);
            }//end if
        }//end if
        else
        {
            // Without the American Indian flag nothing is inserted; the user only sees this alert.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "DenyAddTribalAffiliations", "<script language='javascript'>alert('Adding tribal affiliation disallowed unless student is denoted as American Indian - Alaskan Native.'); </script>", false);
        }//end else

    }//end btn_add_tribal_affiliation_Click

    /// <summary>
    /// Rebinds the removals grid for the current student, applies the discipline privilege level
    /// and paints the row marked by the last concurrency conflict red.
    /// </summary>
    protected void LoadRemovals()
    {
        // Removals and incidents live in per-year tables named by GetAYearTablename; the static
        // lookup tables are shared across years.
        string tableName = SqlTableDefinitions.GetAYearTablename("Removals_WI");
        string removalTypeTable = "static_removaltypes_WI";
        string incidentTable = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
        string primaryDisabilityTable = "static_primarydisCodes_WI";
        string modifiedTerminationTable = "static_modifiedtermcodes_wi";
        string englishProficiencyTable = "static_englishproficiency_wi";
        // The fall start year limits the disability lookup to codes whose start and end years
        // include it, so the same code number can map to different descriptions in different
        // years.
        short schoolYearAtFallStart = Convert.ToInt16(Session["schoolSpecsYear"]);
        // The inner join on removal types drops any removal whose type has no lookup row. The left
        // joins keep removals that have no matching incident, disability, term or proficiency code
        // and give them null descriptions. Each flag also comes back as 'True' or 'False' text for
        // the edit template.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT r.AutoSequenceID, DATE_FORMAT(r.StartDate, '%m/%d/%Y') AS StartDate, r.RemovalType, r.IncidentID, r.PrimaryDisabilityID, r.ExpulsionReturnYear, r.LengthInDays, r.ModifiedTermCode, r.EnglishProfCode, r.IsInjuryIndicator, " +
                                                             "(CASE WHEN r.IsInjuryIndicator = 1 THEN 'True' ELSE 'False' END) AS IsInjuryIndicatorDesc, " +
                                                             "r.IsEarlyReinstate, (CASE WHEN r.IsEarlyReinstate = 1 THEN 'True' ELSE 'False' END) AS IsEarlyReinstateDesc, " +
                                                             "r.IsEducationalServicesProvided, (CASE WHEN r.IsEducationalServicesProvided = 1 THEN 'True' ELSE 'False' END) AS IsEducationalServicesProvidedDesc, " +
                                                             "r.IsReturnToSchool, (CASE WHEN r.IsReturnToSchool = 1 THEN 'True' ELSE 'False' END) AS IsReturnToSchoolDesc,  " +
                                                             "DATE_FORMAT(i.Date, '%m/%d/%Y') AS IncidentDescription, rt.RemovalTypeDescription as RemovalTypeDescription, " +
                                                             "pd.DisabilityDesc as PrimaryDisabilityDescription, mt.TermDescription as ModifiedTermDescription, " +
                                                             "ep.EnglishProficiencyTypeDescription as EnglishProficiencyDescription, " +
                                                             "DATE_FORMAT(r.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                                             "FROM " + tableName + " r " +
                                                             "JOIN " + removalTypeTable + " rt " +
                                                             "ON r.RemovalType = rt.RemovalTypeCode " +
                                                             "LEFT JOIN " + incidentTable + " i " +
                                                             "ON r.IncidentID = i.AutoSequenceID  " +
                                                             "LEFT JOIN " + primaryDisabilityTable + " pd " +
                                                             "ON r.PrimaryDisabilityID = pd.CodeNumber " +
                                                             "AND (pd.StartYearAsOfFall IS NULL OR pd.StartYearAsOfFall <= " + schoolYearAtFallStart + ") " +
                                                             "AND (pd.EndYearAsOfFall IS NULL OR pd.EndYearAsOfFall >= " + schoolYearAtFallStart + ") " +
                                                             "LEFT JOIN " + modifiedTerminationTable + " mt " +
                                                             "ON r.ModifiedTermCode = mt.TermCode " +
                                                             "LEFT JOIN " + englishProficiencyTable + " ep " +
                                                             "ON r.EnglishProfCode = ep.EnglishProficiencyType " +
                                                             "WHERE r.StuRefNum = " + pStuRefNum + ";");

        // Level 3 disables the whole tab and level 2 hides the add, edit and delete controls; any
        // other level leaves the controls as they are.
        if (discipline_Privs == 3)
        {
            tab_panel_removals.Enabled = false;
        }//end if
        else if (discipline_Privs == 2)
        {
            lb_add_removal.Visible = false;
            gv_removals.AutoGenerateEditButton = false;
            gv_removals.AutoGenerateDeleteButton = false;
        }//end if

        gv_removals.DataSource = dt;
        gv_removals.DataBind();

        // -1 means no conflict; any other value is a row index set by gv_removals_RowUpdating, and
        // an index beyond the rebound rows would throw here.
        int concurrency = Convert.ToInt32(hdn_concurrency_removals.Value);
        if (concurrency >= 0)
        {
            gv_removals.Rows[concurrency].BackColor = System.Drawing.Color.Red;
        }
        // The update panel must be refreshed explicitly so that the partial postback re-renders
        // the grid.
        update_panel_removals.Update();
    }//end LoadRemovals

    /// <summary>
    /// Opens a removal row for editing: sets EditIndex, rebinds so the row renders its edit
    /// template, then fills each dropdown and selects the value the row currently holds.
    /// </summary>
    protected void gv_removals_RowEditing(object sender, GridViewEditEventArgs e)
    {
        string incidentTableVersionTable = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
        string incidentTypeTable = "static_incidenttypes_WI";
        // EditIndex must be set before LoadRemovals, otherwise the rebinding renders the row
        // read-only and the edit controls below are not found.
        gv_removals.EditIndex = e.NewEditIndex;
        LoadRemovals();
        GridViewRow grv = gv_removals.Rows[gv_removals.EditIndex];

        TextBox txt_removal_date = ((TextBox)grv.FindControl("txt_removal_date"));
        txt_removal_date.Focus();

        TextBox txt_days_removed = (TextBox)grv.FindControl("txt_days_removed");
        string days_removedClientID = txt_days_removed.ClientID.ToString();
        // Adds a client-side check, run when the field loses focus, that is given the field's
        // client ID and the argument 1.
        txt_days_removed.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + days_removedClientID + "', 1);");

        DropDownList ddl_incident = (DropDownList)grv.FindControl("ddl_incident");
        // The current incident ID comes from a textbox in the row, because the dropdown itself is
        // empty until it is bound below.
        string ddl_incident_value = ((TextBox)grv.FindControl("txt_incident")).Text;


        DataTable dtLoadIncidentDropdown = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT i.AutoSequenceID, DATE_FORMAT(i.Date, '%m/%d/%Y') AS IncidentDate, i.YearAsOfSpring, i.PrimaryIncidentType, x1.IncidentsTypeDescription as PrimaryIncidentTypeDescription " +
                                                    "FROM " + incidentTableVersionTable + " i " +
                                                    "JOIN " + incidentTypeTable + " x1 " +
                                                    "ON i.PrimaryIncidentType = x1.IncidentsTypeCode " +
                                                    "WHERE i.StuRefNum = " + pStuRefNum + ";");

        ddl_incident.DataTextField = "IncidentDate";
        ddl_incident.DataValueField = "AutoSequenceID";
        ddl_incident.DataSource = dtLoadIncidentDropdown;
        ddl_incident.DataBind();
        // "Not Specified" is inserted at index 0 after binding; gv_removals_RowUpdating refuses to
        // save while it is selected.
        ddl_incident.Items.Insert(0, "Not Specified");

        // Setting SelectedValue after DataBind throws an ArgumentOutOfRangeException if the stored
        // value is not one of the list's items.
        ddl_incident.SelectedValue = ddl_incident_value;

        DropDownList ddl_removal_type = (DropDownList)grv.FindControl("ddl_removal_type");
        string removal_type_value = ((TextBox)grv.FindControl("txt_removal_type")).Text;

        DataTable dtLoadRemovalType = NorleTro.Student.LoadRemovalTypesByState(state);

        ddl_removal_type.DataTextField = "text";
        ddl_removal_type.DataValueField = "value";
        ddl_removal_type.DataSource = dtLoadRemovalType;
        ddl_removal_type.DataBind();
        ddl_removal_type.SelectedValue = removal_type_value;

        DropDownList ddl_primary_disability_at_time_of_incident = (DropDownList)grv.FindControl("ddl_primary_disability_at_time_of_incident");
        string primary_disability_value = ((TextBox)grv.FindControl("txt_primary_disability_at_time_of_incident")).Text;

        DataTable dtLoadPrimaryDisabilities = NorleTro.Student.LoadPrimaryDisabilityCodes(state);

        ddl_primary_disability_at_time_of_incident.DataValueField = "CodeNumber";
        ddl_primary_disability_at_time_of_incident.DataTextField = "DisabilityDesc";
        ddl_primary_disability_at_time_of_incident.DataSource = dtLoadPrimaryDisabilities;
        ddl_primary_disability_at_time_of_incident.DataBind();
        ddl_primary_disability_at_time_of_incident.SelectedValue = primary_disability_value;

        DropDownList ddl_english_proficiency_at_time_of_incident = (DropDownList)grv.FindControl("ddl_english_proficiency_at_time_of_incident");
        string english_proficiency_value = ((TextBox)grv.FindControl("txt_english_proficiency_at_time_of_incident")).Text;

        DataTable dtLoadEnglishProfs = NorleTro.Student.LoadEnglishProficiencyCodes(state);

        ddl_english_proficiency_at_time_of_incident.DataValueField = "value";
        ddl_english_proficiency_at_time_of_incident.DataTextField = "text";
        ddl_english_proficiency_at_time_of_incident.DataSource = dtLoadEnglishProfs;
        ddl_english_proficiency_at_time_of_incident.DataBind();
        ddl_english_proficiency_at_time_of_incident.SelectedValue = english_proficiency_value;

        DropDownList ddl_modified_term = (DropDownList)grv.FindControl("ddl_modified_term");
        string modified_term_value = ((TextBox)grv.FindControl("txt_modified_term")).Text;

        DataTable dtModifiedTermCodes = NorleTro.Student.LoadModifiedTermCodes();

        ddl_modified_term.DataValueField = "value";
        ddl_modified_term.DataTextField = "text";
        ddl_modified_term.DataSource = dtModifiedTermCodes;
        ddl_modified_term.DataBind();
        ddl_modified_term.SelectedValue = modified_term_value;

        DropDownList ddl_expulsion_return_year = (DropDownList)grv.FindControl("ddl_expulsion_return_year");
        string expulsion_return_year_value = ((TextBox)grv.FindControl("txt_expulsion_return_year")).Text;

        ddl_expulsion_return_year.DataTextField = "text";
        ddl_expulsion_return_year.DataValueField = "value";

        // The return year can only be one or two years after the school year, e.g. 2023 offers
        // 2024 and 2025; Items.Insert with a string uses the same text for the item's text and
        // value.
        int nextSchoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;
        int nextNextSchoolSpecsYear = nextSchoolSpecsYear + 1;
        string availableExpulsionYearReturn = nextSchoolSpecsYear.ToString();
        string expulsionYearBeyond = nextNextSchoolSpecsYear.ToString();

        ddl_expulsion_return_year.Items.Insert(0, availableExpulsionYearReturn);
        ddl_expulsion_return_year.Items.Insert(1, expulsionYearBeyond);

        ddl_expulsion_return_year.SelectedValue = expulsion_return_year_value;

        // Convert.ToBoolean accepts only "True" or "False" text (case-insensitive) and throws a
        // FormatException on anything else; the same holds for the three checkboxes that follow.
        TextBox cb_injury_indicator_value = ((TextBox)grv.FindControl("txt_injury_indicator"));
        ((CheckBox)grv.FindControl("cb_injury_indicator")).Checked = Convert.ToBoolean(cb_injury_indicator_value.Text);

        TextBox cb_early_reinstatement_value = ((TextBox)grv.FindControl("txt_early_reinstatement"));
        ((CheckBox)grv.FindControl("cb_early_reinstatement")).Checked = Convert.ToBoolean(cb_early_reinstatement_value.Text);

        TextBox cb_educational_services_value = ((TextBox)grv.FindControl("txt_educational_services"));
        ((CheckBox)grv.FindControl("cb_educational_services")).Checked = Convert.ToBoolean(cb_educational_services_value.Text);

        TextBox cb_returned_to_school_value = ((TextBox)grv.FindControl("txt_returned_to_school"));
        ((CheckBox)grv.FindControl("cb_returned_to_school")).Checked = Convert.ToBoolean(cb_returned_to_school_value.Text);

        string txt_removal_dateClientID = txt_removal_date.ClientID.ToString();
        // The removal date gets a client-side date check when it loses focus.
        txt_removal_date.Attributes.Add("onblur", "return IsDate('" + txt_removal_dateClientID + "');");
    }//end gv_removals_RowEditing

    /// <summary>
    /// Same as the tribal affiliation cancel: a row still dated 1/1/1900 was never saved, so it is
    /// deleted from the year's removals table before the grid leaves edit mode.
    /// </summary>
    protected void gv_removals_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        string tableName = SqlTableDefinitions.GetAYearTablename("Removals_WI");
        GridViewRow grv = gv_removals.Rows[gv_removals.EditIndex];
        if (((TextBox)grv.FindControl("txt_removal_update_date")).Text.Contains("1/1/1900"))
        {
            int recordNumber = Convert.ToInt32(((TextBox)grv.FindControl("txt_removal_record_number")).Text);

            String deleteQuery = "DELETE FROM " + tableName + " WHERE AutoSequenceID = " + recordNumber + " AND StuRefNum = " + pStuRefNum + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);
        }

        gv_removals.EditIndex = -1;
        LoadRemovals();
    }//end gv_removals_RowCancelingEdit

    /// <summary>
    /// Hard-deletes a removal row, restricted to the current student; the grid is reloaded only
    /// when the delete succeeds.
    /// </summary>
    protected void gv_removals_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string tableName = SqlTableDefinitions.GetAYearTablename("Removals_WI");
        int recordNumber = Convert.ToInt32(((TextBox)gv_removals.Rows[e.RowIndex].FindControl("txt_removal_record_number")).Text);

        String deleteQuery = "DELETE FROM " + tableName + " WHERE AutoSequenceID = " + recordNumber + " AND StuRefNum = " + pStuRefNum + ";";
        try
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);
            LoadRemovals();
        }//end try
        catch
        {
            int databaseErrorCode = SolviVex.DataAccess_thread_safe.DatabaseErrorCode;
            int databaseErrorNumber = SolviVex.DataAccess_thread_safe.DatabaseErrorNumber;
            string databaseErrorMessage = SolviVex.DataAccess_thread_safe.DatabaseErrorMessage;
            string databaseStackTrace = SolviVex.DataAccess_thread_safe.DatabaseStackTrace;
            string databaseSource = SolviVex.DataAccess_thread_safe.DatabaseSource;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteRemovals", "<script language='javascript'>alert('There was an error while trying to delete this Removal row.  Please see error log file.'); </script>", false);
        }//end catch
    }//end gv_removals_RowDeleting
    /// <summary>
    /// Saves an edited removal row, provided an incident is selected and the update date shown in
    /// the row still matches the stored one.
    /// </summary>
    protected void gv_removals_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string tableName = SqlTableDefinitions.GetAYearTablename("Removals_WI"); ;
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        GridViewRow grv = gv_removals.Rows[e.RowIndex];
        Int64 rowLocation = grv.RowIndex;
        hdn_concurrency_removals.Value = "-1";

        string ddl_incidentSelectedValue = ((DropDownList)grv.FindControl("ddl_incident")).SelectedValue;
        // A removal must point at an incident; with "Not Specified" the else branch alerts the
        // user, flags the row red through the hidden field and discards the edit.
        if (ddl_incidentSelectedValue != "Not Specified")
        {
            string recordNumber = Convert.ToInt32(((TextBox)grv.FindControl("txt_removal_record_number")).Text).ToString();
            string timeStamp = ((TextBox)grv.FindControl("txt_removal_date")).Text;
            string lengthInDays = ((TextBox)grv.FindControl("txt_days_removed")).Text;
            // An empty days field is saved as 0 rather than failing to parse.
            if (lengthInDays == "")
            {
                lengthInDays = "0";
            }//end if
            // Parsing and printing with the invariant culture puts a period decimal separator into
            // the SQL whatever the server culture is; non-numeric text throws a FormatException.
            lengthInDays = Convert.ToDecimal(lengthInDays, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            string removalType = ((DropDownList)grv.FindControl("ddl_removal_type")).SelectedValue;
            string primaryDisability = ((DropDownList)grv.FindControl("ddl_primary_disability_at_time_of_incident")).SelectedValue;
            string englishProficiency = ((DropDownList)grv.FindControl("ddl_english_proficiency_at_time_of_incident")).SelectedValue;
            string modifiedTerm = ((DropDownList)grv.FindControl("ddl_modified_term")).SelectedValue;
            string expulsionReturnYear = ((DropDownList)grv.FindControl("ddl_expulsion_return_year")).SelectedValue;
            Boolean isInjuryIndicator = ((CheckBox)grv.FindControl("cb_injury_indicator")).Checked;
            Boolean isEarlyReinstate = ((CheckBox)grv.FindControl("cb_early_reinstatement")).Checked;
            Boolean isEducationalServices = ((CheckBox)grv.FindControl("cb_educational_services")).Checked;
            Boolean isReturnToSchool = ((CheckBox)grv.FindControl("cb_returned_to_school")).Checked;
            string updateDate = ((TextBox)grv.FindControl("txt_removal_update_date")).Text;
            // The typed date is reformatted by a helper before it is written as StartDate.
            timeStamp = GalmeNia.Common_thread_safe.ReformatDateForMySQL(timeStamp);
            string currentStudentUpdateDate;
            DataTable dtCurrentStudentUpdateDate;


            dtCurrentStudentUpdateDate =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                                 " FROM " + tableName + " WHERE AutoSequenceID = " + recordNumber + ";"); ;

            // The formatting pattern here matches the one LoadRemovals uses for UpdateDate, so
            // equal strings mean the row has not changed since it was displayed.
            currentStudentUpdateDate = dtCurrentStudentUpdateDate.Rows[0]["UpdateDate"].ToString();

            if (updateDate == currentStudentUpdateDate)
            {
                timeStamp = GalmeNia.Common_thread_safe.ReformatDateForMySQL(timeStamp);
                // Flags concatenate as True or False, LengthInDays is written unquoted as a
                // number, and NOW() gives the row a new stamp for the next concurrency check.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET StartDate = '" + EscapeSqlLiteral(timeStamp) + "' , RemovalType = '" + EscapeSqlLiteral(removalType) + "' , IncidentID = '" + EscapeSqlLiteral(ddl_incidentSelectedValue) + "' , PrimaryDisabilityID = '" + EscapeSqlLiteral(primaryDisability) + "' , ExpulsionReturnYear = '" + EscapeSqlLiteral(expulsionReturnYear) + "' , LengthInDays = " + lengthInDays + " , ModifiedTermCode = '" + EscapeSqlLiteral(modifiedTerm) + "' , EnglishProfCode = '" + EscapeSqlLiteral(englishProficiency) + "' , IsInjuryIndicator = " + isInjuryIndicator + " , IsEarlyReinstate = " + isEarlyReinstate + " , IsEducationalServicesProvided = " + isEducationalServices + " , IsReturnToSchool = " + isReturnToSchool + " , UpdateUsername = '" + EscapeSqlLiteral(userName) + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + recordNumber + " AND StuRefNum = " + pStuRefNum + ";");
            }
            else
            {
                // The row index stored here makes LoadRemovals paint that row red after the
                // reload.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                hdn_concurrency_removals.Value = rowLocation.ToString();
                gv_removals.EditIndex = -1;
                LoadRemovals();
                return;
            }//end else

            gv_removals.EditIndex = -1;
            LoadRemovals();
        }//end if
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('You must specify the incident for this removal.'); </script>", false);
            hdn_concurrency_removals.Value = rowLocation.ToString();
            gv_removals.EditIndex = -1;
            LoadRemovals();
            return;
        }//end else

    }//end gv_removals_RowUpdating

    /// <summary>
    /// Inserts a removal row with fixed default values and a 1900-01-01 update date, then opens it
    /// for editing, as btn_add_tribal_affiliation_Click does.
    /// </summary>
    protected void btn_add_removal_Click(object sender, EventArgs e)
    {
        string tableName = SqlTableDefinitions.GetAYearTablename("Removals_WI");
        string incidentTableName = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
        // The default expulsion return year is the year after the session's school year, e.g. 2023
        // gives 2024, which is the first option offered in the edit dropdown.
        int nextSchoolsSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;

        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // StartDate defaults to the current time and IncidentID to 0, so the user must pick a real
        // incident before gv_removals_RowUpdating will save the row.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tableName + " (StuRefNum, StartDate, RemovalType, IncidentID, PrimaryDisabilityID, ExpulsionReturnYear, LengthInDays, ModifiedTermCode, EnglishProfCode, IsInjuryIndicator, IsEarlyReinstate, IsEducationalServicesProvided, IsReturnToSchool, UpdateUsername , UpdateDate) VALUES (" + pStuRefNum + ", Now(), 'EX', 0, 0, " + nextSchoolsSpecsYear + ", 0, 'N', 7, 0, 0, 0, 0, '" + EscapeSqlLiteral(userName) + "' , '1900-01-01')");
        LoadRemovals();

        // As in the tribal affiliation add, the row with the largest record number is treated as
        // the new row.
        Int64 bigInt = -1;
        int rowNum = -1;
        string tempString = "";

        //identify which row to edit
        for (int i = 0; i < gv_removals.Rows.Count; i++)
        {

            tempString = ((TextBox)gv_removals.Rows[i].FindControl("txt_removal_record_number")).Text;
            if (bigInt < Convert.ToInt32(tempString))
            {
                bigInt = Convert.ToInt32(tempString);
                rowNum = i;
            }//end if
        }//end for loop
        if (rowNum >= 0)
        {
            // Posts back an Edit command for that row, so gv_removals_RowEditing fills the
            // dropdowns on the next request.
            ScriptManager.RegisterStartupScript(this, typeof(Page), "AutoEditScript", "<script language='javascript'>__doPostBack('ctl00$ContentPlaceHolder_main$tab_container1$tab_panel_removals$gv_removals','Edit$" + rowNum + "');</script>", false);
        }//end if
    }//end btn_add_removal_Click


    /// <summary>
    /// Binds the student's lunch status transactions; the first column is shown only to users whose
    /// sensitive privilege level is 1.
    /// </summary>
    protected void LoadStudentLunchTransactions()
    {
        DataTable dt = SelroTro.Lunch.LoadStudentLunchStatusTransactions(pStuRefNum);

        gv_lunch_trans.Columns[0].Visible = (sensitive_Privs == 1);

        gv_lunch_trans.DataSource = dt;
        gv_lunch_trans.DataBind();
        // This grid is refreshed through update_panel_students rather than a panel of its own.
        update_panel_students.Update();
    }//end LoadStudentLunchTransactions

    /// <summary>
    /// Fills the lunch status dropdown from the static table, then removes the item whose value is
    /// "A" so it cannot be chosen.
    /// </summary>
    protected void LoadLunchStatus()
    {
        string lunchStatusTable = "static_lunchstatus";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LunchStatusCode AS value, LunchStatusCodeDescription AS text FROM " + lunchStatusTable + ";");

        ddl_lunch_status.DataTextField = "text";
        ddl_lunch_status.DataValueField = "value";
        ddl_lunch_status.DataSource = dt;
        ddl_lunch_status.DataBind();
        ddl_lunch_status.Items.Remove(ddl_lunch_status.Items.FindByValue("A"));
    }//end LoadLunchStatus

    /// <summary>
    /// Rows flagged as deleted stay in the grid, shown in italics with their first cell disabled.
    /// </summary>
    protected void gv_lunch_trans_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Boolean beenDeleted = ((CheckBox)e.Row.FindControl("cb_deleted")).Checked;

            if (beenDeleted)
            {
                e.Row.Cells[0].Enabled = false;
                e.Row.Font.Italic = true;
            }//end if

        }//end if
    }//end gv_lunch_trans_OnRowDataBound

    /// <summary>
    /// A soft delete: the row stays in the per-year table with IsBeenDeleted = 1, which
    /// gv_lunch_trans_OnRowDataBound later shows in italics.
    /// </summary>
    protected void gv_lunch_trans_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string tableName = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        string sequenceID = Convert.ToInt32(((TextBox)gv_lunch_trans.Rows[e.RowIndex].FindControl("txt_sequence_id")).Text).ToString();

        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET IsBeenDeleted = 1 WHERE AutoSequenceID = " + sequenceID + " AND StuRefNum = " + pStuRefNum + ";");

        LoadStudentLunchTransactions();
    }//end gv_lunch_trans_RowDeleting

    /// <summary>
    /// Custom fields are defined per building, so the tab is disabled when the user is logged into
    /// a district; the panel is refreshed in both cases.
    /// </summary>
    protected void LoadStudentCustomFields()
    {
        if (Lic_Specs.LoggedIntoDistrict())
        {
            tab_panel_custom.Enabled = false;
        }//end if
        else
        {
            tab_panel_custom.Enabled = true;

            String customFieldDescriptionTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            String customFieldListingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            String customFieldStudentDataTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");

            // Only fields listed for the current year appear, in SortOrder. The left join keeps
            // fields for which this student has no stored value, so those rows have a null
            // DataField and UpdateDate.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum,  m.ColumnName, m.AdditionalInformation, s.DataField, m.DataType, m.Length, y.IsCurrentYear, y.SortOrder, DATE_FORMAT(s.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                                                      "FROM " + customFieldDescriptionTable + " m " +
                                                                      "JOIN " + customFieldListingTable + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 " +
                                                                      "LEFT JOIN " + customFieldStudentDataTable + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + pStuRefNum + " " +
                                                                           "ORDER BY y.SortOrder;");
            gv_custom_fields.DataSource = dt;
            gv_custom_fields.DataBind();
        }//end else

        update_panel_custom.Update();
    }//end LoadStudentCustomFields

    /// <summary>
    /// Opens a custom field row for editing and picks the input control from the field's data type.
    /// </summary>
    protected void gv_custom_fields_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_custom_fields.EditIndex = e.NewEditIndex;
        LoadStudentCustomFields();
        GridViewRow grv = gv_custom_fields.Rows[gv_custom_fields.EditIndex];

        TextBox txt_column_value = (TextBox)grv.FindControl("txt_column_value");
        string txt_column_valueClientID = txt_column_value.ClientID.ToString();
        DropDownList ddl_custom_field_student_data = (DropDownList)grv.FindControl("ddl_custom_field_student_data");
        txt_column_value.Focus();

        PlaceHolder phDate = (PlaceHolder)grv.FindControl("ph_date");

        HiddenField hdn_data_type = (HiddenField)grv.FindControl("hdn_data_type");
        string hdn_data_typeClientID = hdn_data_type.ClientID.ToString();
        // The client-side check is given the field's data type through the hidden field's client
        // ID.
        txt_column_value.Attributes.Add("onblur", "return ValidateCustomData('" + txt_column_valueClientID + "', '" + hdn_data_typeClientID + "');");

        int dataType = Convert.ToInt32(hdn_data_type.Value);

        // Type 1 sizes the textbox to the field's stored length, types 2 and 3 use 10 characters
        // for a date (3 also shows the date chooser), and type 10 switches to the dropdown. Any
        // other type keeps the visibility the row template sets.
        switch (dataType)
        {
            case 1://textbox
                int dataLength = Convert.ToInt32(((HiddenField)grv.FindControl("hdn_data_length")).Value);
                txt_column_value.Columns = dataLength;
                txt_column_value.MaxLength = dataLength;
                txt_column_value.Visible = true;
                ddl_custom_field_student_data.Visible = false;
                phDate.Visible = false;
                break;
            case 2://textbox; date
                txt_column_value.Columns = 10;
                txt_column_value.MaxLength = 10;
                txt_column_value.Visible = true;
                ddl_custom_field_student_data.Visible = false;
                phDate.Visible = false;
                break;
            case 3://textbox w/ chooser; date
                txt_column_value.Columns = 10;
                txt_column_value.MaxLength = 10;
                txt_column_value.Visible = true;
                ddl_custom_field_student_data.Visible = false;
                phDate.Visible = true;
                break;
            case 10://drop down list
                // The stored value held in the textbox becomes the dropdown's selection; a value
                // that is not in the list throws when the row renders.
                ddl_custom_field_student_data.SelectedValue = txt_column_value.Text;
                txt_column_value.Visible = false;
                ddl_custom_field_student_data.Visible = true;
                phDate.Visible = false;
                break;
        }//end switch

    }//end gv_custom_fields_RowEditing

    /// <summary>
    /// Unlike the other cancel handlers, this one deletes nothing; it only leaves edit mode and
    /// reloads.
    /// </summary>
    protected void gv_custom_fields_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow grv = gv_custom_fields.Rows[gv_custom_fields.EditIndex];

        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();
    }//end gv_custom_fields_RowCancelingEdit
}//end controls_student_data_wi: System.Web.UI.UserControl
