/*
 * Shows and edits one student's discipline records in an ASP.NET Web Forms page built around the
 * FormView fv_main. The Load… methods fill dropdowns from static lookup tables, then look up the
 * record by StuRefNum and AutoSequenceID in the year-and-building discipline table and preselect
 * its stored value. fv_main_DataBound attaches client-side validation scripts, sets label texts by
 * school year and state, and calls those loaders for the bound record. fv_main_ItemCommand moves
 * the form between read-only, edit and insert modes. Along the way it keeps lbl_file_key (the
 * pending-upload key), the insert and email buttons, isEditing and hdn_is_finished consistent,
 * then reloads and highlights a record. Deleting removes the discipline row and its communication
 * rows in one transaction, then reloads the list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class Discipline_Edit_Student_Records_KS : System.Web.UI.Page
{
    /// <summary>
    /// Binds ddl to static_discipline_severity, with SeverityCode as the value and SeverityType as
    /// the text. It then reads Severity for this student and record from the discipline table and
    /// marks each list item whose value equals it as selected. If the lookup returns no row,
    /// nothing is marked and the list keeps its default first item.
    /// </summary>
    protected void LoadSeverityList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        // The discipline table name is resolved per year and building, so the same record number
        // can live in different tables.
        string yearandbuildingnumTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string severityList = "static_discipline_severity";

        // Setup severity list
        DataTable dtseverityList = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SeverityCode AS dvalue , SeverityType AS dtext FROM " + severityList + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtseverityList;
        ddl.DataBind();

        // Default severity in database
        DataTable dtsevrity = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Severity FROM " + yearandbuildingnumTablename + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dtsevrity.Rows.Count > 0)
        {
            for (int count = 0; count < dtsevrity.Rows.Count; count++)
            {
                // Field<short> requires the column to be a non-null smallint. A DBNull value would
                // throw InvalidCastException here.
                int hdn_severity = dtsevrity.Rows[count].Field<short>("Severity");
                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    // List values are converted to Int16 before comparing, so every SeverityCode
                    // must parse as a 16-bit integer. A value such as "3" matches a stored 3.
                    if (Convert.ToInt16(ddl.Items[i].Value) == hdn_severity)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Works the same way as LoadSeverityList, but uses the seclusion/restraint lookup table and
    /// the SeclusionRestraint column of the discipline record.
    /// </summary>
    protected void LoadSeclusionRestraintList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string yearandbuildingnumTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string seclusionrestraintTypeList = "static_discipline_seclusion_restraint_type";

        // Setup seclusion/restraint list
        DataTable dtseclusionrestraintTypeList = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SeclusionRestraintCode AS dvalue , SeclusionRestraintType AS dtext FROM " + seclusionrestraintTypeList + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtseclusionrestraintTypeList;
        ddl.DataBind();

        // Default seclusion/restraint in database
        DataTable dtseclusionrestraint = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SeclusionRestraint FROM " + yearandbuildingnumTablename + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dtseclusionrestraint.Rows.Count > 0)
        {
            for (int count = 0; count < dtseclusionrestraint.Rows.Count; count++)
            {
                // This has the same non-null smallint requirement as the severity column.
                int hdn_seclusionrestraint = dtseclusionrestraint.Rows[count].Field<short>("SeclusionRestraint");
                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    if (Convert.ToInt16(ddl.Items[i].Value) == hdn_seclusionrestraint)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Works the same way as LoadSeverityList, but uses the motivation lookup table and the
    /// Motivation column. The lookup table name is used exactly as spelled, because it must match
    /// the database.
    /// </summary>
    protected void LoadMotivationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string yearandbuildingnumTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string motivationList = "static_discipline_motiviation";

        DataTable dtmotivationList = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MotivationCode AS dvalue , MotivationType AS dtext FROM " + motivationList + "; ");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtmotivationList;
        ddl.DataBind();

        DataTable dtmotivation = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Motivation FROM " + yearandbuildingnumTablename + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dtmotivation.Rows.Count > 0)
        {
            for (int count = 0; count < dtmotivation.Rows.Count; count++)
            {
                int hdn_motivation = dtmotivation.Rows[count].Field<short>("Motivation");
                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    if (Convert.ToInt16(ddl.Items[i].Value) == hdn_motivation)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Binds weapon types and preselects the stored WeaponType. Unlike the numeric loaders, it
    /// matches codes as strings.
    /// </summary>
    protected void LoadWeaponTypeList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string yearandbuildingnumTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string weapontypesList = "static_weapontypes_ia";

        // FIND_IN_SET returns each code's 1-based position in the list, so N sorts first and O
        // last. A code missing from the list gets 0 and sorts before all of them.
        DataTable dtWeaponTypesList = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType AS dvalue , WeaponTypeDescription AS dtext FROM " + weapontypesList + " ORDER BY FIND_IN_SET(WeaponType,\"N,H,R,F,K,B,L,O\");");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtWeaponTypesList;
        ddl.DataBind();

        DataTable dtweapontype = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType FROM " + yearandbuildingnumTablename + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dtweapontype.Rows.Count > 0)
        {
            for (int count = 0; count < dtweapontype.Rows.Count; count++)
            {
                // The value is compared as text, so any letter code works. A DBNull value becomes
                // "" and matches only an item whose value is empty.
                string hdn_weapontype = dtweapontype.Rows[count]["WeaponType"].ToString();
                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    if (ddl.Items[i].Value == hdn_weapontype)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds the option list for one consequence slot. It takes the static action codes plus the
    /// free-text consequences already saved in the consequences table, and both halves are filtered
    /// by filterString. Either control may be null, and only the non-null ones are bound. The slot
    /// number picks the ConsequenceCodeN column used for preselection.
    /// </summary>
    protected void LoadActionsList(Telerik.Web.UI.RadComboBox rcb, DropDownList ddl, string StuRefNum, int RecordNum, int consequenceNum, string filterString)
    {
        string yearandbuildingnumTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string disciplinetableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string actionList = "static_discipline_action_taken";
        string fetchActionTakenQuery = " SELECT ActionCode AS dvalue ";
        // The state-coded labels are built only for slot 1 when lic_StateRpting is 4. Slot 2, and
        // every other reporting mode, uses the plain starred form.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4 && consequenceNum == 1)
        {
            // For example, ActionCode 1003 with StateCode S and ActionType T shows as "** S - T",
            // and code 7 shows as "* S - T". Code 0 keeps its bare ActionType.
            fetchActionTakenQuery += ", (CASE WHEN ActionCode IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('** ', StateCode, ' - ', ActionType)) WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('* ', StateCode, ' - ', ActionType)) END) AS dtext ";
        }
        else {
            // Here every non-zero code shows as "*" joined directly to the type, with no space and
            // no state code.
            fetchActionTakenQuery += ", (CASE WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }
        // The filter is escaped once and used in both LIKE clauses. An empty filter gives '%%',
        // which matches every non-null dtext.
        string safeFilter = MySqlHelper.EscapeString(filterString ?? "");
        // MySQL allows HAVING without GROUP BY, so it can filter on the dtext alias. UNION drops
        // rows that are identical in both value and text. Saved consequences supply
        // ConsequenceNumber as their value, and blank ones are excluded.
        fetchActionTakenQuery += "FROM " + actionList + " HAVING (dtext LIKE '%" + safeFilter + "%') UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + yearandbuildingnumTablename + " WHERE Consequence <> '' HAVING (dtext LIKE '%" + safeFilter + "%');";
        DataTable dtactionList = TelmeLio.DataAccess.RunSqlQuerywithDataTable(fetchActionTakenQuery);

        if (rcb != null)
        {
            rcb.DataTextField = "dtext";
            rcb.DataValueField = "dvalue";
            rcb.DataSource = dtactionList;
            rcb.DataBind();
        }

        if (ddl != null)
        {
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = dtactionList;
            ddl.DataBind();
        }

        // Default action taken in database
        DataTable dtactiontaken = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ConsequenceCode" + consequenceNum.ToString() + " FROM " + disciplinetableName + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dtactiontaken.Rows.Count > 0)
        {
            for (int count = 0; count < dtactiontaken.Rows.Count; count++)
            {
                if (rcb != null)
                {
                    // The stored code is converted to its string form so it compares against the
                    // bound dvalue strings.
                    rcb.SelectedValue = dtactiontaken.Rows[count]["ConsequenceCode" + consequenceNum.ToString()].ToString();
                }
                if (ddl != null)
                {
                    // A DropDownList throws ArgumentOutOfRangeException when SelectedValue is set
                    // to a value that is not among its bound items. The stored code therefore has
                    // to appear in the list returned above.
                    ddl.SelectedValue = dtactiontaken.Rows[count]["ConsequenceCode" + consequenceNum.ToString()].ToString();
                }
            }
        }
    }

    /// <summary>
    /// Copies the chosen behavior incident into the form. The item value becomes the incident
    /// number, and the item text is split on single spaces into number, date, time and an optional
    /// referred-by name.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_behavior_incident_num = (DropDownList)sender;
        FormView fv = (FormView)ddl_behavior_incident_num.NamingContainer;
        TextBox txt_general_date_time = null;
        TextBox txt_refer_by = (TextBox)fv.FindControl("txt_referred_by");
        TextBox txt_behavior_incident_num = (TextBox)fv.FindControl("txt_behavior_incident_number");
        RadComboBox cb_teachers = (RadComboBox)fv.FindControl("wc_teachers");
        // An empty value is the "no incident" choice, handled by the else branch below.
        if (!string.IsNullOrEmpty(ddl_behavior_incident_num.SelectedItem.Value))
        {
            txt_behavior_incident_num.Text = ddl_behavior_incident_num.SelectedValue;

            string fulltext = ddl_behavior_incident_num.SelectedItem.Text;
            // The text must have at least three space-separated parts, otherwise indexing
            // parsedInfo[2] throws. Double spaces would create empty parts and shift the fields.
            string[] parsedInfo = fulltext.Split(' ');
            string behaviorIncidentNumber = parsedInfo[0];
            string behaviorIncidentDate = parsedInfo[1];
            txt_general_date_time = (TextBox)fv.FindControl("txt_date");
            txt_general_date_time.Text = behaviorIncidentDate.Trim();

            string behaviorIncidentTime = parsedInfo[2];
            txt_general_date_time = (TextBox)fv.FindControl("txt_time");
            txt_general_date_time.Text = behaviorIncidentTime.Trim();

            // The added 3 counts the single spaces after the number, the date and the time. For
            // example, with lengths 4, 10 and 5 the name starts at offset 22.
            int lengthOfDateTimeText = behaviorIncidentNumber.Length + behaviorIncidentDate.Length + behaviorIncidentTime.Length + 3;
            if (fulltext.Length > lengthOfDateTimeText)
            {
                string referedByName = fulltext.Substring(lengthOfDateTimeText, (fulltext.Length - lengthOfDateTimeText));
                referedByName = referedByName.Trim();

                txt_refer_by.Text = referedByName;
                // The name comes from the incident, so the free-text box is re-enabled and turned
                // white. The teacher combo is then cleared so the two sources do not both hold a
                // value.
                txt_refer_by.Enabled = true;
                txt_refer_by.BackColor = System.Drawing.Color.White;

                cb_teachers.SelectedIndex = -1;
                cb_teachers.Text = "";
            }
            else
            {
                // When the incident has no name, only the text is cleared. The enabled state and
                // the teacher combo stay as they were.
                txt_refer_by.Text = "";
            }
        }
        else
        {
            // Clearing the selection empties the incident number and restores the free-text
            // referred-by box, with no teacher chosen.
            txt_behavior_incident_num.Text = "";
            txt_refer_by.Enabled = true;
            txt_refer_by.BackColor = System.Drawing.Color.White;

            cb_teachers.SelectedIndex = -1;
            cb_teachers.Text = "";
        }
    }

    /// <summary>
    /// Changing the past-year view option saves it straight away through the settings routine.
    /// </summary>
    protected void ddl_past_year_view_options_SelectedIndexChanged(object sender, EventArgs e)
    {
        SavePastYearsDisciplineRecordViewSettings();
    }

    /// <summary>
    /// Opens a blank insert form. First it creates a new upload-tracking key,
    /// username_student_timestamp, in lbl_file_key, so files added before saving are grouped under
    /// that key. It also clears both file repeaters so nothing from an earlier record shows.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        isEditing = true;

        string stuRefNum = pStuRefNum;
        // DateTime.Now is server local time, formatted in the current culture. The key is
        // therefore unique per second only, not per click.
        string getSessionTime = Convert.ToString(DateTime.Now);
        string currUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string trackKey = currUsername + "_" + stuRefNum + "_" + getSessionTime;
        lbl_file_key.Text = trackKey;
        rpt_pending_files.DataSource = null;
        rpt_pending_files.DataBind();
        rpt_remove_files.DataSource = null;
        rpt_remove_files.DataBind();
        // The upload panel is refreshed by hand, which is needed for the cleared repeaters to
        // render on a partial postback.
        up_upload_file.Update();

        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;
        btn_email_selected.Visible = false;
        // kSelectNothing clears the list highlight, since the new record has no entry yet.
        HighlightRecordFromDisciplineList(kSelectNothing);
        update_panel_student_info.Update();
    }

    /// <summary>
    /// Returns the edit_allowed field. The command handler uses it to decide whether the insert
    /// button reappears after leaving edit or insert mode.
    /// </summary>
    protected bool EditAllowed()
    {
        return edit_allowed;
    }

    /// <summary>
    /// Converts the server's current time into the district time zone named by
    /// pDistrictTimeZoneText and returns short date plus short time. FindSystemTimeZoneById throws
    /// TimeZoneNotFoundException for an unknown id.
    /// </summary>
    protected string CurrDateTime()
    {
        DateTime dt_dt = new DateTime();
        dt_dt = TimeZoneInfo.ConvertTime(System.DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        return dt_dt.ToShortDateString() + " " + dt_dt.ToShortTimeString();
    }

    protected string CurrDate()
    {
        // Returns the server-local date, without the district time zone conversion that
        // CurrDateTime and CurrTime apply.
        return System.DateTime.Now.ToShortDateString();
    }

    protected string CurrTime()
    {
        // HH:mm gives a 24-hour clock with zero padding, for example 14:05 or 09:30.
        return TimeZoneInfo.ConvertTime(System.DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText)).ToString("HH:mm");
    }

    protected string CurrStudent()
    {
        return pStuRefNum;
    }

    protected string CurrUserName()
    {
        // Assumes Session["currUserObject"] holds a CurrentUserSettings. If it is missing, the
        // cast yields null and reading UserName throws.
        return ((CurrentUserSettings)Session["currUserObject"]).UserName;
    }

    /// <summary>
    /// Runs after fv_main binds, in every mode. It attaches client scripts, sets label texts and
    /// fills every lookup control for the current record. Because it uses FindControl, every named
    /// control must exist in the active template, or the calls that follow will throw on null.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        FormViewRow formViewRow = fv_main.Row;

        // When the empty-data template is shown, none of these controls exist, so everything is
        // skipped.
        if (formViewRow.RowType != DataControlRowType.EmptyDataRow)
        {
            Label lbl_violation = (Label)formViewRow.FindControl("lbl_problem_behavior");
            Label lbl_action1 = (Label)formViewRow.FindControl("lbl_action1");
            Label lbl_action2 = (Label)formViewRow.FindControl("lbl_action2");
            Label lbl_ReferredBy = (Label)formViewRow.FindControl("lbl_referred_by");
            Label lbl_LocationBy = (Label)formViewRow.FindControl("lbl_location_by");
            Label lbl_removal_date = (Label)formViewRow.FindControl("lbl_removal_date");
            Label lbl_removal_length = (Label)formViewRow.FindControl("lbl_removal_length");
            Label lbl_expulsion_zero_tolerance = (Label)formViewRow.FindControl("lbl_expulsion_zero_tolerance");
            Label lbl_weapon = (Label)formViewRow.FindControl("lbl_weapon");
            Label lbl_unsafe_choice = (Label)formViewRow.FindControl("lbl_unsafe_choice");
            Label lbl_beh_inc_num = (Label)formViewRow.FindControl("lbl_behavior_incident_number");

            TextBox txt_removal_date = (TextBox)fv_main.Row.FindControl("txt_removal_date");
            TextBox txt_removal_date2 = (TextBox)fv_main.Row.FindControl("txt_removal_date2");
            TextBox txt_action_comp_date = (TextBox)fv_main.Row.FindControl("txt_action_completed_date");
            TextBox txt_action_comp_date2 = (TextBox)fv_main.Row.FindControl("txt_action_completed_date2");
            // The ClientID is embedded so the script validates the element as it is rendered, not
            // by its server ID.
            txt_removal_date.Attributes.Add("onblur", "return ValidateCustomData('" + txt_removal_date.ClientID.ToString() + "');");
            txt_removal_date2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_removal_date2.ClientID.ToString() + "');");
            txt_action_comp_date.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_comp_date.ClientID.ToString() + "');");
            txt_action_comp_date2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_comp_date2.ClientID.ToString() + "');");

            TextBox txt_removal_length = (TextBox)fv_main.Row.FindControl("txt_removal_length");
            TextBox txt_removal_length2 = (TextBox)fv_main.Row.FindControl("txt_removal_length2");
            txt_removal_length.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length.ClientID.ToString() + "');");
            txt_removal_length2.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length2.ClientID.ToString() + "');");

            TextBox txt_comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
            TextBox txt_comment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");
            // The comment length is checked on every key release rather than on blur, so feedback
            // is immediate.
            txt_comment1.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_comment1.ClientID.ToString() + "');");
            txt_comment2.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_comment2.ClientID.ToString() + "');");

            // check the building specs so the labels change appropriately
            if (schoolSpecsYear < 2015)
            {
                lbl_violation.Text = "Violation:";
                lbl_action1.Text = "Consequence 1:";
                lbl_action2.Text = "Consequence 2:";
                lbl_ReferredBy.Text = "Referred By:";
                lbl_LocationBy.Text = "Location:";
            }

            // The IA check runs after the year check, so for IA buildings its texts win for the
            // labels that both branches set, such as violation and action 1.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                lbl_violation.Text = "Problem Behavior (E0022):";
                lbl_action1.Text = "Action 1 (E0012):";
                lbl_removal_date.Text = "Removal Date (E0050):";
                lbl_removal_length.Text = "Removal Length (E0040):";
                lbl_expulsion_zero_tolerance.Text = "Expulsion Zero Tolerance (E0025):";
                lbl_weapon.Text = "Weapon Type (E0060):";
                // The unsafe-choice label gets its coded text only for years before 2017. From
                // 2017 on, the template's own text is kept.
                if (schoolSpecsYear < 2017)
                {
                    lbl_unsafe_choice.Text = "Unsafe School Choice Offense (E0072):";
                }
                lbl_beh_inc_num.Text = "Behavior Incident Number (E0005):";
            }

            // load students discipline info
            string currRecordNum = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
            // A blank record number, as in insert mode, becomes -1 so the loaders still run their
            // preselect query.
            int recordNum = -1;
            if (currRecordNum.Length > 0)
            {
                // Convert.ToInt16 throws OverflowException above 32767, so record numbers must fit
                // in 16 bits.
                recordNum = Convert.ToInt16(currRecordNum);
            }

            // types - Problem 0
            DropDownList ddl_problem = (DropDownList)fv_main.Row.FindControl("ddl_problem_behavior");
            RadComboBox rcb_problem = (RadComboBox)fv_main.Row.FindControl("rcb_problem_behavior");
            // The empty filter string loads the full behavior list.
            LoadBehaviorList(rcb_problem, ddl_problem, pStuRefNum, recordNum, "");

            // actions - Problem 1 - 2
            DropDownList ddl_action1 = (DropDownList)fv_main.Row.FindControl("ddl_action1");
            RadComboBox rcb_action1 = (RadComboBox)fv_main.Row.FindControl("rcb_action1");
            // Slot 1 can get the state-coded labels described in LoadActionsList, while slot 2
            // always uses the plain form.
            LoadActionsList(rcb_action1, ddl_action1, pStuRefNum, recordNum, 1, "");

            DropDownList ddl_action2 = (DropDownList)fv_main.Row.FindControl("ddl_action2");
            RadComboBox rcb_action2 = (RadComboBox)fv_main.Row.FindControl("rcb_action2");
            LoadActionsList(rcb_action2, ddl_action2, pStuRefNum, recordNum, 2, "");

            // Weapon Type - IA Custom
            DropDownList ddl_weapontype = (DropDownList)fv_main.Row.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddl_weapontype, pStuRefNum, recordNum);

            // Motivation - IA Custom
            DropDownList ddl_motivation = (DropDownList)fv_main.Row.FindControl("ddl_motivation");
            LoadMotivationList(ddl_motivation, pStuRefNum, recordNum);

            // behavior incident numbers - IA Custom
            DropDownList ddl_behavior_incident_number = (DropDownList)fv_main.Row.FindControl("ddl_behavior_incident_number");
            LoadBehaviorIncidents(ddl_behavior_incident_number);

            // incident location - IA Custom
            DropDownList ddl_loc = (DropDownList)fv_main.Row.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_loc, pStuRefNum, recordNum);

            DropDownList ddl_exp_zr = (DropDownList)fv_main.Row.FindControl("ddl_expulsion_zero_tolerance");
            // Both calls load the same kind of list into two controls and differ only in the last
            // argument, "" for the first and "2" for the second.
            LoadExpulsionZeroToleranceList(ddl_exp_zr, pStuRefNum, recordNum, "");
            DropDownList ddl_exp_zr2 = (DropDownList)fv_main.Row.FindControl("ddl_expulsion_zero_tolerance2");
            LoadExpulsionZeroToleranceList(ddl_exp_zr2, pStuRefNum, recordNum, "2");

            DropDownList ddl_severity = (DropDownList)fv_main.Row.FindControl("ddl_severity");
            LoadSeverityList(ddl_severity, pStuRefNum, recordNum);

            DropDownList ddl_seclusionrestraint = (DropDownList)fv_main.Row.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddl_seclusionrestraint, pStuRefNum, recordNum);

            DropDownList ddl_unsafe_choice = (DropDownList)fv_main.Row.FindControl("ddl_unsafe_choice");
            LoadUnsafeChoiceList(ddl_unsafe_choice, pStuRefNum, recordNum);

            // add confirmation on delete
            Button btn_delete = (Button)fv_main.Row.FindControl("btn_delete");
            if (btn_delete != null)
            {
                // When confirm returns false, the client cancels the postback, so the delete
                // command never reaches the server.
                btn_delete.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }

            // handle refer by
            TextBox txt_referred_by = (TextBox)(fv_main.Row.FindControl("txt_referred_by"));
            // The key-up handler toggles the teacher dropdown as the referred-by text changes, in
            // step with the server logic above.
            txt_referred_by.Attributes.Add("onKeyUp", "EnableOrDisableDropDown()");
            txt_referred_by.Attributes.Add("onFocus", "SetCursorToEnd('" + txt_referred_by.ClientID + "')");
        }
    }

    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        // The detail panel is refreshed before the mode switch so the new template renders during
        // an asynchronous postback.
        update_panel_incident_detail.Update();
    }

    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        // The insert and email buttons are hidden in both edit and insert mode. They are shown
        // again only by the command handler when it returns to read-only mode.
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
            btn_email_selected.Visible = false;
        }
    }

    /// <summary>
    /// Handles the form's command buttons. Each case sets the mode, the upload key, the button
    /// visibility and isEditing, then reloads a record. The record number is read as Int16 before
    /// the switch, so txt_recordnumber must hold a number for every command, including the insert
    /// commands.
    /// </summary>
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        // get current incident info
        string stu_refnum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        int rec_num = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        string getSessionTime = Convert.ToString(DateTime.Now);
        string currUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string trackKey = currUsername + "_" + stu_refnum + "_" + getSessionTime;

        bool finishme = false;

        // The hidden field is set to "1" when the user chose to finish the record. It is reset to
        // "0" at the end of every command, so the flag applies to one save only.
        if (hdn_is_finished.Value == "1")
        {
            // sets finish flag
            finishme = true;
        }

        switch (e.CommandName)
        {
            case "EditData":
                fv_main.ChangeMode(FormViewMode.Edit);
                // Each edit session gets a fresh upload key, so files pending from an earlier
                // session are not attached.
                lbl_file_key.Text = trackKey;
                btn_insert.Visible = false;
                btn_email_selected.Visible = false;
                isEditing = true;
                LoadStudentDiscipline(stu_refnum, rec_num);
                break;

            case "DeleteData":
                ClearfileChanges();
                lbl_file_key.Text = "";
                isEditing = false;
                DeleteStudentDisciplineRec(stu_refnum, rec_num);
                break;

            case "UpdateEdit":
                // The form goes back to read-only before saving. The id returned by
                // UpdateStudentDiscipline is the one the pending files are attached to and the one
                // that gets highlighted.
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                int recordNumber = UpdateStudentDiscipline(stu_refnum, rec_num, finishme);
                InsertFilesFromPending(recordNumber);
                lbl_file_key.Text = "";
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = true;
                LoadStudentDiscipline(stu_refnum, rec_num);
                HighlightRecordFromDisciplineList(recordNumber);
                break;

            case "CancelEdit":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;
                // The draft list is tried first. If it has no selection, its SelectedValue is "",
                // Convert.ToInt16 throws FormatException, and the finished-records list is used
                // instead.
                try {
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                }
                catch
                {
                    pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                }
                LoadStudentDiscipline(stu_refnum, pStuRecNumDisc);
                break;

            case "UpdateInsert":
                // For an insert, the returned theRec is the id used to attach files, reload and
                // highlight, rather than the number read from the form.
                int theRec = UpdateStudentDiscipline(stu_refnum, rec_num, finishme);
                InsertFilesFromPending(theRec);
                lbl_file_key.Text = "";
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = true;
                LoadStudentDiscipline(stu_refnum, theRec);
                HighlightRecordFromDisciplineList(theRec);
                break;

            case "CancelInsert":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;
                // After a cancelled insert, the first draft record is shown if any exist, then the
                // first finished record, and otherwise the form reloads with the number read from
                // it.
                if (lbox_draft_discpRecs.Items.Count > 0)
                {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                    LoadStudentDiscipline(stu_refnum, pStuRecNumDisc);
                }
                else
                {
                    if (lbox_discpRecs.Items.Count > 0)
                    {
                        HighlightRecordFromDisciplineList(kSelectFirstRecord);

                        // If highlighting left the finished list without a selection, its first
                        // entry is forced, so the conversion below gets a value.
                        if (lbox_discpRecs.SelectedValue == "")
                        {
                            lbox_discpRecs.SelectedIndex = 0;
                        }

                        pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                        LoadStudentDiscipline(stu_refnum, pStuRecNumDisc);
                    }
                    else
                    {
                        LoadStudentDiscipline(stu_refnum, rec_num);
                    }
                }
                break;
        }

        if (fv_main.FindControl("btn_print") != null)
        {
            // Registering the print button makes its click do a full postback instead of an
            // asynchronous one. It is re-registered after each command because the template
            // controls are recreated.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }

        hdn_is_finished.Value = "0";
    }

    /// <summary>
    /// Deletes one discipline record and its communication rows. It sends any needed SIF delete
    /// event, then reloads the student's list and refreshes the detail panel.
    /// </summary>
    protected void DeleteStudentDisciplineRec(string snum, int rnum)
    {
        // Pull the name of the table for consequences
        string disciplinetableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string communicationtableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        string deleteQuery = "DELETE FROM " + disciplinetableName + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(snum ?? "") + "' AND AutoSequenceID = " + rnum.ToString() + ";";
        // Communication rows are matched only on DisciplineID equal to the record number.
        string deleteCommunicationQuery = "DELETE FROM " + communicationtableName + " WHERE DisciplineID = " + rnum.ToString() + ";";

        // run deleteQuery
        TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery + deleteCommunicationQuery);

        // Create SIF Event if needed
        if (PrireTia.Common.IsInterestingSifStudent(snum))
        {
            PrireTia.Common.Insert_SIF_Event(snum, "DELETE", "DisciplineIncident", "A", "Delete Incident.");
        }

        // reload records
        LoadDisciplineList(snum);
        update_panel_incident_detail.Update();
    }
}
