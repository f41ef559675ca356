/*
 * Handles a page that views, inserts, edits and deletes one student's discipline incident records
 * through the FormView fv_main. When the FormView binds, fv_main_DataBound relabels fields by
 * school year and state, attaches client-side validation scripts, and fills each drop-down in two
 * steps: it binds the full lookup table, then preselects the value stored on the current record,
 * found by StuRefNum and AutoSequenceID. fv_main_ItemCommand runs the edit cycle: it switches
 * FormView modes, saves through UpdateStudentDiscipline, passes the saved index to
 * InsertFilesFromPending, and reloads the record. lbl_file_key holds a user_student_time key that
 * is set when an insert or edit begins and cleared when the cycle ends. Deleting removes the
 * discipline row and its communication rows, then reloads the list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

public partial class Discipline_Edit_Student_Records_YY : System.Web.UI.Page
{
    /// <summary>
    /// Maps null to an empty string; otherwise escapes the value with MySqlHelper.EscapeString so
    /// it can be placed inside the single-quoted SQL literals built throughout this class.
    /// </summary>
    private static string EscapeSqlValue(string value) {
        return value == null ? "" : MySqlHelper.EscapeString(value);
    }

    // methods
    protected void LoadSeverityList(DropDownList ddl, string StuRefNum, int RecordNum) {
        string Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string Table_SD = "static_discipline_severity";

        // Aliasing to dvalue and dtext lets every list loader here bind with the same
        // DataTextField and DataValueField names.
        DataTable tbl_Query = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT SeverityCode AS dvalue , SeverityType AS dtext FROM " + Table_SD + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = tbl_Query;
        ddl.DataBind();

        // RecordNum is -1 when fv_main_DataBound found no record number, so this lookup matches no
        // row unless a row has that ID, and nothing is preselected.
        DataTable tbl_Query_Severity = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT Severity FROM " + Table + @" WHERE StuRefNum = '" + EscapeSqlValue(StuRefNum) + @"' AND AutoSequenceID = " + RecordNum.ToString() + @";");
        if (tbl_Query_Severity.Rows.Count > 0) {
            for (int i = 0; i < tbl_Query_Severity.Rows.Count; i++) {
                // Field<short> requires the Severity column to come back non-null as a 16-bit
                // integer, or it throws InvalidCastException.
                int rec_index = tbl_Query_Severity.Rows[i].Field<short>("Severity");

                for (int j = 0; j < ddl.Items.Count; j++) {
                    // Each lookup code must parse as Int16; for example, an item with value "3" is
                    // selected when the stored Severity is 3.
                    if (Convert.ToInt16(ddl.Items[j].Value) == rec_index) {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same bind-then-preselect steps as LoadSeverityList, using the seclusion/restraint lookup
    /// table and the SeclusionRestraint column.
    /// </summary>
    protected void LoadSeclusionRestraintList(DropDownList ddl, string StuRefNum, int RecordNum) {
        string Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string Table_SD = "static_discipline_seclusion_restraint_type";

        DataTable tbl_Query = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT SeclusionRestraintCode AS dvalue , SeclusionRestraintType AS dtext FROM " + Table_SD + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = tbl_Query;
        ddl.DataBind();

        DataTable tbl_Query_SeclusionRestraint = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT SeclusionRestraint FROM " + Table + @" WHERE StuRefNum = '" + EscapeSqlValue(StuRefNum) + @"' AND AutoSequenceID = " + RecordNum.ToString() + @";");
        if (tbl_Query_SeclusionRestraint.Rows.Count > 0) {
            for (int i = 0; i < tbl_Query_SeclusionRestraint.Rows.Count; i++) {
                // As with Severity, the stored column must be a non-null 16-bit integer for
                // Field<short> to succeed.
                int rec_index = tbl_Query_SeclusionRestraint.Rows[i].Field<short>("SeclusionRestraint");

                for (int j = 0; j < ddl.Items.Count; j++) {
                    if (Convert.ToInt16(ddl.Items[j].Value) == rec_index) {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same bind-then-preselect steps, driven by the motivation lookup table as its name is spelled
    /// and by the Motivation column.
    /// </summary>
    protected void LoadMotivationList(DropDownList ddl, string StuRefNum, int RecordNum) { 
        string Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string Table_SD = "static_discipline_motiviation";

        DataTable tbl_Query = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MotivationCode AS dvalue , MotivationType AS dtext FROM " + Table_SD + "; ");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = tbl_Query;
        ddl.DataBind();

        DataTable tbl_Query_Motivation = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT Motivation FROM " + Table + @" WHERE StuRefNum = '" + EscapeSqlValue(StuRefNum) + @"' AND AutoSequenceID = " + RecordNum.ToString() + @";");
        if (tbl_Query_Motivation.Rows.Count > 0) {
            for (int i = 0; i < tbl_Query_Motivation.Rows.Count; i++) {
                int rec_index = tbl_Query_Motivation.Rows[i].Field<short>("Motivation");

                for (int j = 0; j < ddl.Items.Count; j++) {
                    if (Convert.ToInt16(ddl.Items[j].Value) == rec_index) {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Weapon codes are compared as strings, not parsed as numbers, unlike the other list loaders.
    /// </summary>
    protected void LoadWeaponTypeList(DropDownList ddl, string StuRefNum, int RecordNum) {
        string Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string Table_SD = "static_weapontypes_ia";

        // MySQL FIND_IN_SET returns each code's 1-based position in the listed string, which fixes
        // the display order; any code not in that list gets 0 and sorts first.
        DataTable tbl_Query = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType AS dvalue , WeaponTypeDescription AS dtext FROM " + Table_SD + " ORDER BY FIND_IN_SET(WeaponType,\"N,H,R,F,K,B,L,O\");");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = tbl_Query;
        ddl.DataBind();

        DataTable tbl_Query_WeaponType = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType FROM " + Table + " WHERE StuRefNum = '" + EscapeSqlValue(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (tbl_Query_WeaponType.Rows.Count > 0) {
            for (int i = 0; i < tbl_Query_WeaponType.Rows.Count; i++) {
                // ToString on a DBNull value gives an empty string, so a null stored weapon type
                // can only match an item whose value is empty.
                String rec_index = tbl_Query_WeaponType.Rows[i]["WeaponType"].ToString();
                
                for (int j = 0; j < ddl.Items.Count; j++) {
                    if (ddl.Items[j].Value == rec_index) {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds one lookup that merges the static action list with the building's consequence rows,
    /// binds it to whichever of rcb and ddl is non-null (either may be null), then preselects
    /// ConsequenceCodeN, where N is consequenceNum.
    /// </summary>
    protected void LoadActionsList(Telerik.Web.UI.RadComboBox rcb, DropDownList ddl, string StuRefNum, int RecordNum, int consequenceNum, string filterString) {
        String Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        String Table_Discp = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        String Table_SD = "static_discipline_action_taken";
        string query = " SELECT ActionCode AS dvalue ";
        // The state-code labels are used only for the first consequence and only when
        // lic_StateRpting is 4; every other case uses the plain "*" prefix.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4 && consequenceNum == 1) {
            // For example, ActionCode 1003 displays as "** " + StateCode + " - " + ActionType,
            // code 0 shows ActionType alone, and any other code gets a single "* " prefix.
            query = query + ", (CASE WHEN ActionCode IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('** ', StateCode, ' - ', ActionType)) WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('* ', StateCode, ' - ', ActionType)) END) AS dtext ";
        } else {
            query = query + ", (CASE WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }
        // MySQL lets HAVING filter on the dtext alias without a GROUP BY; an empty filterString
        // becomes LIKE '%%', which keeps every non-null dtext. UNION also drops duplicate rows
        // between the two sources.
        query = query + "FROM " + Table_SD + " HAVING (dtext LIKE '%" + EscapeSqlValue(filterString) + "%') UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + Table + " WHERE Consequence <> '' HAVING (dtext LIKE '%" + EscapeSqlValue(filterString) + "%');";
        DataTable tbl_Query = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        if (rcb != null) {
            // needed because we have multiple base classes but don't want to duplicate code
            rcb.DataTextField = "dtext";
            rcb.DataValueField = "dvalue";
            rcb.DataSource = tbl_Query;
            rcb.DataBind();
        }
        if (ddl != null) {
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = tbl_Query;
            ddl.DataBind();
        }

        // The column name is built from consequenceNum, so 1 reads ConsequenceCode1 and 2 reads
        // ConsequenceCode2.
        DataTable tbl_Query_Consequence = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ConsequenceCode" + consequenceNum.ToString() + " FROM " + Table_Discp + " WHERE StuRefNum = '" + EscapeSqlValue(StuRefNum) + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (tbl_Query_Consequence.Rows.Count > 0) {
            for (int i = 0; i < tbl_Query_Consequence.Rows.Count; i++) {
                if (rcb != null) {
                    // SelectedValue is reassigned for every returned row, so if more than one row
                    // comes back, the last one wins.
                    rcb.SelectedValue = tbl_Query_Consequence.Rows[i]["ConsequenceCode" + consequenceNum.ToString()].ToString();
                }
                if (ddl != null) {
                    ddl.SelectedValue = tbl_Query_Consequence.Rows[i]["ConsequenceCode" + consequenceNum.ToString()].ToString();
                }
            }
        }
    }

    /// <summary>
    /// Fills the date, time and referrer boxes from the text of the chosen incident item, or clears
    /// the incident number when the empty item is chosen.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(Object sender, EventArgs e) {
        DropDownList sel = (DropDownList)sender;
        // The handler's controls live inside the FormView's naming container, so they must be
        // looked up there rather than on the page.
        FormView fv = (FormView)sel.NamingContainer; // need to access this to find the controls
        
        // pull objects off the formview form
        TextBox txt_ref_by = (TextBox)fv.FindControl("txt_referred_by");
        TextBox txt_behavior_incident_num = (TextBox)fv.FindControl("txt_behavior_incident_number");
        Telerik.Web.UI.RadComboBox rcb_Teachers = (Telerik.Web.UI.RadComboBox)fv.FindControl("wc_teachers");

        if (!string.IsNullOrEmpty(sel.SelectedItem.Value)) {
            txt_behavior_incident_num.Text = sel.SelectedValue;

            string txt_dropdown_selected_item = sel.SelectedItem.Text;
            // The item text must have at least three space-separated tokens (number, date, time),
            // or indexing inc_data[1] or inc_data[2] throws.
            string[] inc_data = txt_dropdown_selected_item.Split(' ');
            string inc_num = inc_data[0];

            string inc_date = inc_data[1];
            TextBox txt_ref_date = (TextBox)fv.FindControl("txt_date");
            txt_ref_date.Text = inc_date.Trim();

            string inc_time = inc_data[2];
            TextBox txt_ref_time = (TextBox)fv.FindControl("txt_time");
            txt_ref_time.Text = inc_time.Trim();

            // The 3 counts the single spaces after the number, the date and the time. For "12
            // 3/4/2021 9:15 Jones", off_set is 2+8+4+3 = 17, and the substring from 17 is "Jones".
            int off_set = inc_num.Length + inc_date.Length + inc_time.Length + 3;
            if (txt_dropdown_selected_item.Length > off_set) {
                // off_set + 1 would take the space off... didn't sound good for the next text action
                string inc_ref_by = txt_dropdown_selected_item.Substring(off_set, txt_dropdown_selected_item.Length - off_set);
                inc_ref_by = inc_ref_by.Trim();

                txt_ref_by.Text = inc_ref_by;
                txt_ref_by.Enabled = true;
                txt_ref_by.BackColor = System.Drawing.Color.White;

                // A referrer taken from the incident replaces any teacher chosen in the combo box,
                // so that selection is cleared.
                rcb_Teachers.SelectedIndex = -1;
                rcb_Teachers.Text = "";

            } else {
                txt_ref_by.Text = "";
            }
        } else {
            // Choosing the empty item clears only the incident number; it leaves date and time as
            // they are and re-enables manual referrer entry.
            txt_behavior_incident_num.Text = "";
            txt_ref_by.Enabled = true;
            txt_ref_by.BackColor = System.Drawing.Color.White;

            rcb_Teachers.SelectedIndex = -1;
            rcb_Teachers.Text = "";
        }
    }

    protected void ddl_past_year_view_options_SelectedIndexChanged(Object sender, EventArgs e) {
        SavePastYearsDisciplineRecordViewSettings();
    }

    /// <summary>
    /// Starts a new record in insert mode. It resets both pending-file repeaters and gives the
    /// upload a fresh file key before the FormView switches mode.
    /// </summary>
    protected void btn_insert_OnClick(Object sender, EventArgs e) {
        // toggle the editing on
        isEditing = true;

        // establish a unique id to track the files
        string snum = pStuRefNum;
        // The time part follows the server culture's default DateTime format, so the key looks
        // like user_student_date time, with seconds included.
        string dt = System.Convert.ToString(System.DateTime.Now);
        // Requires Session["currUserObject"] to hold a CurrentUserSettings; if it is missing, the
        // cast result is null and reading UserName throws.
        string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string unique = user + "_" + snum + "_" + dt;
        lbl_file_key.Text = unique;

        // clear the grid files
        rpt_pending_files.DataSource = null;
        rpt_pending_files.DataBind();

        // clear the grid to be removed from the server
        rpt_remove_files.DataSource = null;
        rpt_remove_files.DataBind();

        // Refreshes the upload panel so the cleared file lists render within the async postback.
        up_upload_file.Update();

        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;
        btn_email_selected.Visible = false;
        HighlightRecordFromDisciplineList(kSelectNothing);
        update_panel_student_info.Update();
    }

    protected bool EditAllowed() {
        return edit_allowed;
    }

    protected string CurrDateTime() {
        // FindSystemTimeZoneById throws if pDistrictTimeZoneText is not a time zone ID known to
        // the server.
        TimeZoneInfo cstZone = TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText);
        DateTime cstTime = TimeZoneInfo.ConvertTime(DateTime.Now, cstZone);
        return cstTime.ToShortDateString() + " " + cstTime.ToShortTimeString();
    }

    protected string CurrDate() {
        // Uses the server's local clock without converting to the district time zone, unlike
        // CurrDateTime and CurrTime.
        return DateTime.Now.ToShortDateString();
    }

    protected string CurrTime() {
        TimeZoneInfo cstZone = TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText);
        DateTime cstTime = TimeZoneInfo.ConvertTime(DateTime.Now, cstZone);
        // Returns a 24-hour time, for example 14:05.
        return cstTime.ToString("HH:mm");
    }

    protected string CurrStudent() {
        return pStuRefNum;
    }

    protected string CurrUserName() {
        return ((CurrentUserSettings)Session["currUserObject"]).UserName;
    }

    protected void fv_main_DataBound(Object sender, EventArgs e) {
        // The school year stored in the session decides which label set is used below.
        short Year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        FormViewRow fr = fv_main.Row;

        // The == operators group left to right, so this reads (RowType == EmptyDataRow) == false
        // and runs only when a record row is shown.
        if (fr.RowType == DataControlRowType.EmptyDataRow == false) {
            Label lbl_ProblemBehavior = (Label)fr.FindControl("lbl_problem_behavior");
            Label lbl_Action1 = (Label)fr.FindControl("lbl_action1");
            Label lbl_Action2 = (Label)fr.FindControl("lbl_action2");
            Label lbl_ReferredBy = (Label)fr.FindControl("lbl_referred_by");
            Label lbl_IncidentLocation = (Label)fr.FindControl("lbl_location_by");
            Label lbl_RemovalDate = (Label)fr.FindControl("lbl_removal_date");
            Label lbl_RemovalLength = (Label)fr.FindControl("lbl_removal_length");
            Label lbl_ExpulsionZeroTolerance = (Label)fr.FindControl("lbl_expulsion_zero_tolerance");
            Label lbl_WeaponType = (Label)fr.FindControl("lbl_weapon");
            Label lbl_UnsafeSchoolChoice = (Label)fr.FindControl("lbl_unsafe_choice");
            Label lbl_BehaviorIncidentNum = (Label)fr.FindControl("lbl_behavior_incident_number");
            TextBox txt_RemovalDate = (TextBox)fv_main.Row.FindControl("txt_removal_date");
            TextBox txt_RemovalDate2 = (TextBox)fv_main.Row.FindControl("txt_removal_date2");
            TextBox txt_ActionCompletedDate = (TextBox)fv_main.Row.FindControl("txt_action_completed_date");
            TextBox txt_ActionCompletedDate2 = (TextBox)fv_main.Row.FindControl("txt_action_completed_date2");
            // ClientID gives the rendered element ID inside the FormView's naming container, which
            // the client-side validators need in order to find the box.
            txt_RemovalDate.Attributes.Add("onblur", "return ValidateCustomData('" + txt_RemovalDate.ClientID.ToString() + "');");
            txt_RemovalDate2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_RemovalDate2.ClientID.ToString() + "');");
            txt_ActionCompletedDate.Attributes.Add("onblur", "return ValidateCustomData('" + txt_ActionCompletedDate.ClientID.ToString() + "');");
            txt_ActionCompletedDate2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_ActionCompletedDate2.ClientID.ToString() + "');");
            TextBox txt_RemovalLength = (TextBox)fv_main.Row.FindControl("txt_removal_length");
            TextBox txt_RemovalLength2 = (TextBox)fv_main.Row.FindControl("txt_removal_length2");
            txt_RemovalLength.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_RemovalLength.ClientID.ToString() + "');");
            txt_RemovalLength2.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_RemovalLength2.ClientID.ToString() + "');");
            TextBox txt_Comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
            TextBox txt_Comment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");
            txt_Comment1.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_Comment1.ClientID.ToString() + "');");
            txt_Comment2.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_Comment2.ClientID.ToString() + "');");
            //since 2015 format has changed
            if (Year < 2015) {
                lbl_ProblemBehavior.Text = "Violation:";
                lbl_Action1.Text = "Consequence 1:";
                lbl_Action2.Text = "Consequence 2:";
                lbl_ReferredBy.Text = "Referred By:";
                lbl_IncidentLocation.Text = "Location:";
            }


            // ia specific stuff
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
                lbl_ProblemBehavior.Text = "Problem Behavior (E0022):";
                lbl_Action1.Text = "Action 1 (E0012):";
                lbl_RemovalDate.Text = "Removal Date (E0050):";
                lbl_RemovalLength.Text = "Removal Length (E0040):";
                lbl_ExpulsionZeroTolerance.Text = "Expulsion Zero Tolerance (E0025):";
                lbl_WeaponType.Text = "Weapon Type (E0060):";
                // The unsafe-school-choice label is changed only for years before 2017.
                if (Year < 2017) {
                    lbl_UnsafeSchoolChoice.Text = "Unsafe School Choice Offense (E0072):";
                }

                lbl_BehaviorIncidentNum.Text = "Behavior Incident Number (E0005):";
            }


            String rec_num_str = ((TextBox)fr.FindControl("txt_recordnumber")).Text;
            // -1 is the value used when the record-number box is empty, which leaves the list
            // loaders with nothing to preselect.
            int rec_num = -1;
            if (rec_num_str.Length > 0) {
                // Convert.ToInt16 throws for a number outside -32768 to 32767.
                rec_num = Convert.ToInt16(rec_num_str);
            }


            // fill drop down list
            DropDownList ddl_ProblemBehavior = (DropDownList)fr.FindControl("ddl_problem_behavior");
            Telerik.Web.UI.RadComboBox rcb_ProblemBehavior = (Telerik.Web.UI.RadComboBox)fr.FindControl("rcb_problem_behavior");
            // An empty filter string is passed so the full list is loaded on bind.
            LoadBehaviorList(rcb_ProblemBehavior, ddl_ProblemBehavior, pStuRefNum, rec_num, "");

            DropDownList ddl_Action1 = (DropDownList)fr.FindControl("ddl_action1");
            Telerik.Web.UI.RadComboBox rcb_Action1 = (Telerik.Web.UI.RadComboBox)fr.FindControl("rcb_action1");
            LoadActionsList(rcb_Action1, ddl_Action1, pStuRefNum, rec_num, 1, "");

            DropDownList ddl_Action2 = (DropDownList)fr.FindControl("ddl_action2");
            Telerik.Web.UI.RadComboBox rcb_Action2 = (Telerik.Web.UI.RadComboBox)fr.FindControl("rcb_action2");
            LoadActionsList(rcb_Action2, ddl_Action2, pStuRefNum, rec_num, 2, "");

            DropDownList ddl_WeaponTypes = (DropDownList)fr.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddl_WeaponTypes, pStuRefNum, rec_num);

            DropDownList ddl_Motivation = (DropDownList)fr.FindControl("ddl_motivation");
            LoadMotivationList(ddl_Motivation, pStuRefNum, rec_num);

            DropDownList ddl_BehaviorIncident = (DropDownList)fr.FindControl("ddl_behavior_incident_number");
            LoadBehaviorIncidents(ddl_BehaviorIncident);

            DropDownList ddl_IncidentLocation = (DropDownList)fr.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_IncidentLocation, pStuRefNum, rec_num);

            DropDownList ddl_ExpulsionZeroTolerance = (DropDownList)fr.FindControl("ddl_expulsion_zero_tolerance");
            // The last argument, "" or "2", picks which of the two expulsion zero-tolerance fields
            // is loaded.
            LoadExpulsionZeroToleranceList(ddl_ExpulsionZeroTolerance, pStuRefNum, rec_num, "");

            DropDownList ddl_ExpulsionZeroTolerance2 = (DropDownList)fr.FindControl("ddl_expulsion_zero_tolerance2");
            LoadExpulsionZeroToleranceList(ddl_ExpulsionZeroTolerance2, pStuRefNum, rec_num, "2");

            DropDownList ddl_Severity = (DropDownList)fr.FindControl("ddl_severity");
            LoadSeverityList(ddl_Severity, pStuRefNum, rec_num);

            DropDownList ddl_SeclusionRestraint = (DropDownList)fr.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddl_SeclusionRestraint, pStuRefNum, rec_num);

            DropDownList ddl_UnsafeChoice = (DropDownList)fr.FindControl("ddl_unsafe_choice");
            LoadUnsafeChoiceList(ddl_UnsafeChoice, pStuRefNum, rec_num);

            Button btn_DeleteRecord = (Button)fr.FindControl("btn_delete");
            if (btn_DeleteRecord != null) {
                // The browser's confirm returns false on Cancel, and returning false from onclick
                // stops the delete postback.
                btn_DeleteRecord.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }

            TextBox txtRefBy = (TextBox)fr.FindControl("txt_referred_by");
            txtRefBy.Attributes.Add("onKeyUp", "EnableOrDisableDropDown()");
            txtRefBy.Attributes.Add("onFocus", "SetCursorToEnd('" + txtRefBy.ClientID + "')");
        }
    }

    protected void fv_main_ModeChanging(Object sender, FormViewModeEventArgs e) {
        // Refreshes the incident panel so the new mode renders during an async postback.
        update_panel_incident_detail.Update();
    }

    protected void fv_main_ModeChanged(Object sender, EventArgs e) {
        // The insert and email buttons are hidden in every mode except read-only; each command
        // branch below makes them visible again when it returns to read-only.
        if (fv_main.CurrentMode != FormViewMode.ReadOnly) {
            btn_insert.Visible = false;
            btn_email_selected.Visible = false;
        }
    }

    protected void fv_main_ItemCommand(Object sender, FormViewCommandEventArgs e) {
        string snum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        // This runs before the switch for every command, so txt_recordnumber must hold a number in
        // the Int16 range, or Convert.ToInt16 throws.
        int rnum = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        string dt = System.Convert.ToString(System.DateTime.Now);
        string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string unique = user + "_" + snum + "_" + dt;
       
        int update_index;

        bool finished = false;
        // The finished flag comes from a hidden field; it is reset to "0" at the end of this
        // handler so it does not carry over to the next command.
        if (hdn_is_finished.Value == "1") {
            finished = true;
        }

        switch (e.CommandName) {
            case "EditData":
                fv_main.ChangeMode(FormViewMode.Edit);
                lbl_file_key.Text = unique;
                btn_insert.Visible = false;
                btn_email_selected.Visible = false;
                isEditing = true;
                LoadStudentDiscipline(snum, rnum);
                break;
            case "DeleteData":
                ClearfileChanges();
                lbl_file_key.Text = "";
                isEditing = false;
                DeleteStudentDisciplineRec(snum, rnum);
                break;
            // Saves first, then calls InsertFilesFromPending with the index returned by the save,
            // then clears the key and reloads and highlights the saved record.
            case "UpdateEdit":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                update_index = UpdateStudentDiscipline(snum, rnum, finished);
                this.InsertFilesFromPending(update_index);
                lbl_file_key.Text = "";
                btn_insert.Visible = this.EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = true;
                LoadStudentDiscipline(snum, rnum);
                HighlightRecordFromDisciplineList(update_index);
                break;
            case "CancelEdit":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";
                btn_insert.Visible = this.EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;
                try {
                    // Convert.ToInt16 throws on an empty selection, so when no draft is selected
                    // the value from the finished-records list is used.
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                } catch {
                    // if the draft record fails
                    pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                }
                LoadStudentDiscipline(snum, pStuRecNumDisc);
                break;
            case "UpdateInsert":
                update_index = UpdateStudentDiscipline(snum, rnum, finished);
                this.InsertFilesFromPending(update_index);
                lbl_file_key.Text = "";
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = this.EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = true;
                // Reloads by update_index rather than rnum, because the index returned by the save
                // is the one used to identify the saved record.
                LoadStudentDiscipline(snum, update_index);
                HighlightRecordFromDisciplineList(update_index);
                break;
            case "CancelInsert":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";
                btn_insert.Visible = this.EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;
                // The record shown after a cancelled insert comes from the draft list if it has
                // items, otherwise from the finished list, and falls back to rnum only when both
                // lists are empty.
                if (lbox_draft_discpRecs.Items.Count > 0) {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                    LoadStudentDiscipline(snum, pStuRecNumDisc);
                } else if (lbox_discpRecs.Items.Count > 0) {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    // If highlighting left nothing selected, the first item is forced so
                    // Convert.ToInt16 receives a value.
                    if (lbox_discpRecs.SelectedValue == "") {
                        lbox_discpRecs.SelectedIndex = 0;
                    }
                    pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                    LoadStudentDiscipline(snum, pStuRecNumDisc);
                } else {
                    LoadStudentDiscipline(snum, rnum);
                }
                break;
        }

        // since we have a ScriptManager doing async requests, we must register our print button as an async post back.
        if (fv_main.FindControl("btn_print") != null) {
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }
        hdn_is_finished.Value = "0";
    }

    // database functions
    protected void DeleteStudentDisciplineRec(string snum, int rnum) {
        /// deletes a record wtih the given student and record
        string Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string Table_Comm = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // The student number is escaped, while the record number is an int and goes in as digits.
        string query = "DELETE FROM " + Table + " WHERE StuRefNum = '" + EscapeSqlValue(snum) + "' AND AutoSequenceID = " + rnum.ToString() + ";";
        // Communication rows are matched by DisciplineID alone, using the same record number.
        string query_comm = "DELETE FROM " + Table_Comm + " WHERE DisciplineID = " + rnum.ToString() + ";";

        // Both DELETE statements are joined into one string and passed in a single call.
        TelmeLio.DataAccess.RunNonQueryTransaction(query + query_comm);
        // The SIF event is written only when IsInterestingSifStudent returns true for this
        // student.
        if (PrireTia.Common.IsInterestingSifStudent(snum)) {
            PrireTia.Common.Insert_SIF_Event(snum, "DELETE", "DisciplineIncident", "A", "Delete Incident.");
        }
        // refresh the list
        LoadDisciplineList(snum);
        // The list is reloaded before the panel refresh so the deleted record no longer appears in
        // it.
        update_panel_incident_detail.Update();
    }
}
