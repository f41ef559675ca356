/*
 * Code-behind for a page that shows and edits one student's discipline records. It fills the
 * detail form's drop-down and combo lists from lookup tables, then selects in each the value
 * stored on the record identified by StuRefNum and AutoSequenceID. fv_main_DataBound runs these
 * loaders each time the form view binds a data row, taking the record number from the form's
 * txt_recordnumber box. fv_main_ItemCommand dispatches edit, insert, update, cancel and delete
 * commands: it switches the form mode, saves through UpdateStudentDiscipline, moves pending files
 * under the returned row number, and reloads and highlights the record. Page state shared between
 * handlers includes pStuRefNum, pStuRecNumDisc, isEditing, the pending-file key kept in
 * lbl_file_key, and hdn_is_finished, which is reset after every command.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using Telerik.Web.UI;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Net.Mail;
using PrireTia;
using TelmeLio;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;

public partial class Discipline_Edit_Student_Records_MO : System.Web.UI.Page
{
    /// <summary>
    /// Binds the severity lookup to ddl, then selects the item whose numeric code equals the
    /// Severity column of the given record. If no record matches, for example RecordNum -1 for a
    /// new entry, the list keeps its default first selection.
    /// </summary>
    protected void LoadSeverityList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        // The Discipline table name depends on the current year and building, while the lookup
        // table name is fixed.
        string tbl_discp = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string tbl_discp_severity = "static_discipline_severity";
        DataTable dtRst = DataAccess.RunSqlQuerywithDataTable("SELECT SeverityCode AS dvalue , SeverityType AS dtext " +
                                                              "FROM " + tbl_discp_severity + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtRst;
        ddl.DataBind();

        // StuRefNum sits inside quotes, so it is escaped first. RecordNum is an int and is
        // appended as digits.
        DataTable dtRst2 = DataAccess.RunSqlQuerywithDataTable("SELECT Severity FROM " + tbl_discp +
                                                               " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "'" +
                                                               " AND AutoSequenceID = " +
                                                               RecordNum +
                                                               ";");
        if (dtRst2.Rows.Count > 0)
        {
            for (int j = 0; j < dtRst2.Rows.Count; j++)
            {
                // Field<Int16> requires the column to come back as a 16-bit integer. A DBNull
                // value throws here rather than leaving the list unselected.
                Int16 currTypeCode = (Int16)dtRst2.Rows[j].Field<Int16>("Severity");

                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    // Item values are strings after binding, so each one is converted back to
                    // Int16 for the comparison. A non-numeric lookup code would throw a
                    // FormatException.
                    if (Convert.ToInt16(ddl.Items[i].Value) == currTypeCode)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the same bind-then-select pattern as LoadSeverityList, applied to the
    /// seclusion/restraint lookup and the SeclusionRestraint column.
    /// </summary>
    protected void LoadSeclusionRestraintList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string tbl_discp = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string tbl_discp_seclusion_restraint = "static_discipline_seclusion_restraint_type";
        DataTable dtRst = DataAccess.RunSqlQuerywithDataTable("SELECT SeclusionRestraintCode AS dvalue , SeclusionRestraintType AS dtext " +
                                                              "FROM " + tbl_discp_seclusion_restraint + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtRst;
        ddl.DataBind();

        DataTable dtRst2 = DataAccess.RunSqlQuerywithDataTable("SELECT SeclusionRestraint FROM " + tbl_discp +
                                                               " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "'" +
                                                               " AND AutoSequenceID = " +
                                                               RecordNum +
                                                               ";");
        if (dtRst2.Rows.Count > 0)
        {
            for (int j = 0; j < dtRst2.Rows.Count; j++)
            {
                Int16 currTypeCode = (Int16)dtRst2.Rows[j].Field<Int16>("SeclusionRestraint");

                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    if (Convert.ToInt16(ddl.Items[i].Value) == currTypeCode)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the same bind-then-select pattern for the motivation lookup and the record's Motivation
    /// column.
    /// </summary>
    protected void LoadMotivationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string tbl_discp = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string tbl_discp_motivation = "static_discipline_motiviation";
        DataTable dtRst = DataAccess.RunSqlQuerywithDataTable("SELECT MotivationCode AS dvalue , MotivationType AS dtext " +
                                                              "FROM " + tbl_discp_motivation + "; ");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtRst;
        ddl.DataBind();

        DataTable dtRst2 = DataAccess.RunSqlQuerywithDataTable("SELECT Motivation FROM " + tbl_discp +
                                                               " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "'" +
                                                               " AND AutoSequenceID = " +
                                                               RecordNum +
                                                               ";");
        if (dtRst2.Rows.Count > 0)
        {
            for (int j = 0; j < dtRst2.Rows.Count; j++)
            {
                Int16 currTypeCode = (Int16)dtRst2.Rows[j].Field<Int16>("Motivation");

                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    if (Convert.ToInt16(ddl.Items[i].Value) == currTypeCode)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Weapon codes are strings, so unlike the numeric lists the stored value is compared as text
    /// without conversion.
    /// </summary>
    protected void LoadWeaponTypeList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        string tbl_discp = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string tbl_weapontypes_lookup = "static_weapontypes_ia";
        // FIND_IN_SET returns each code's position in the quoted list, which gives a fixed display
        // order. A code missing from the list gets position 0 and sorts before all listed codes.
        DataTable dtRst = DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType AS dvalue , WeaponTypeDescription AS dtext " +
                                                              "FROM " + tbl_weapontypes_lookup + " ORDER BY FIND_IN_SET(WeaponType,\"N,H,R,F,K,B,L,O\");");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtRst;
        ddl.DataBind();

        DataTable dtRst2 = DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType FROM " + tbl_discp +
                                                               " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "'" +
                                                               " AND AutoSequenceID = " +
                                                               RecordNum +
                                                               ";");
        if (dtRst2.Rows.Count > 0)
        {
            for (int j = 0; j < dtRst2.Rows.Count; j++)
            {
                // ToString turns a DBNull into an empty string, so a record with no weapon type
                // matches only an item whose value is empty.
                string currTypeCode = dtRst2.Rows[j]["WeaponType"].ToString();

                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    if (ddl.Items[i].Value == currTypeCode)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds a single list by UNION of the action-taken lookup and the building's own
    /// consequences, both filtered by filterString. It binds the list to whichever of rcb and ddl
    /// is not null. It then selects the record's stored value from column ConsequenceCode1 or
    /// ConsequenceCode2, chosen by consequenceNum.
    /// </summary>
    protected void LoadActionsList(RadComboBox rcb, DropDownList ddl, string StuRefNum, int RecordNum, int consequenceNum, string filterString)
    {
        string tbl_consequences = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string tbl_discp_actions = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string tbl_disp_action_taken_lkup = "static_discipline_action_taken";
        string qryStr = " SELECT ActionCode AS dvalue ";

        // Only for the first action, when lic_StateRpting is 4, the display text carries
        // StateCode. Codes 1001 to 1006 get a '** ' prefix, code 0 shows ActionType alone, and
        // every other code gets '* '. For example, code 1003 becomes "** " + StateCode + " - " +
        // ActionType.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4 && consequenceNum == 1)
        {
            qryStr += ", (CASE WHEN ActionCode IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('** ', StateCode, ' - ', ActionType)) WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('* ', StateCode, ' - ', ActionType)) END) AS dtext ";
        }
        else
        {
            // In every other case, each nonzero action code gets a '*' prefix, and code 0 keeps
            // its plain ActionType.
            qryStr += ", (CASE WHEN ActionCode = 0 THEN ActionType ELSE  (CONCAT('*', ActionType)) END) AS dtext ";
        }

        // A null filter becomes empty, so both LIKE '%%' clauses match every row with non-null
        // text.
        string safeFilter = MySqlHelper.EscapeString(filterString ?? "");

        // HAVING is used so the filter can refer to the computed alias dtext. Consequences with
        // empty text are excluded. UNION drops any row that is identical in both value and text.
        qryStr += "FROM " + tbl_disp_action_taken_lkup + " HAVING (dtext LIKE '%" + safeFilter + "%') " +
                  "UNION " +
                  "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext " +
                  "FROM " + tbl_consequences + " WHERE Consequence <> '' HAVING (dtext LIKE '%" + safeFilter + "%');";

        DataTable dtRst = DataAccess.RunSqlQuerywithDataTable(qryStr);

        // Callers pass both controls. A null one is skipped, so the same query serves a template
        // that has only one of them.
        if (rcb != null)
        {
            rcb.DataTextField = "dtext";
            rcb.DataValueField = "dvalue";
            rcb.DataSource = dtRst;
            rcb.DataBind();
        }

        if (ddl != null)
        {
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = dtRst;
            ddl.DataBind();
        }

        // The column name is built from consequenceNum, so only values that name an existing
        // ConsequenceCode column work. The callers here pass 1 and 2.
        DataTable dtRst2 = DataAccess.RunSqlQuerywithDataTable("SELECT ConsequenceCode" + consequenceNum + " FROM " + tbl_discp_actions +
                                                               " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "'" +
                                                               " AND AutoSequenceID = " +
                                                               RecordNum +
                                                               ";");
        if (dtRst2.Rows.Count > 0)
        {
            for (int j = 0; j < dtRst2.Rows.Count; j++)
            {
                if (rcb != null)
                {
                    rcb.SelectedValue = dtRst2.Rows[j]["ConsequenceCode" + consequenceNum].ToString(); ;
                }

                if (ddl != null)
                {
                    // DropDownList.SelectedValue only accepts a value present in its bound items.
                    // A stored code that the filter removed would be rejected at this point.
                    ddl.SelectedValue = dtRst2.Rows[j]["ConsequenceCode" + consequenceNum].ToString(); ;
                }

            }
        }
    }

    /// <summary>
    /// Fills the incident number, date, time and referrer from the chosen item's text, which holds
    /// space-separated parts: reporting id, date, time, then an optional name. Choosing the blank
    /// item clears the number and re-enables free entry of the referrer.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        // Sibling controls are found through the dropdown's naming container, which is cast to the
        // FormView that holds the template.
        FormView fv = (FormView)ddl.NamingContainer;

        TextBox wc_referred_by_box = (TextBox)fv.FindControl("txt_referred_by");
        TextBox behavior_incident_number_text_box = (TextBox)fv.FindControl("txt_behavior_incident_number");
        RadComboBox wc_teachers = (RadComboBox)fv.FindControl("wc_teachers");
        if (!String.IsNullOrEmpty(ddl.SelectedItem.Value))
        {
            behavior_incident_number_text_box.Text = ddl.SelectedValue;
            string selectedText = ddl.SelectedItem.Text;
            char[] stringSplitter = { ' ' };
            // Split without options keeps empty entries, so a double space shifts the parts. Text
            // with fewer than three parts throws on the index reads below.
            string[] selectedTextArray = selectedText.Split(stringSplitter);
            string reportingId = selectedTextArray[0];
            string incidentDate = selectedTextArray[1];
            TextBox txt_date = (TextBox)fv.FindControl("txt_date"); txt_date.Text = incidentDate.Trim();
            string incidentTime = selectedTextArray[2];
            TextBox txt_time = (TextBox)fv.FindControl("txt_time"); txt_time.Text = incidentTime.Trim();
            // The name starts after the three parts and their three separating spaces. With a
            // 3-character id, an 8-character date and a 5-character time, it starts at 3+8+5+3 =
            // 19.
            int nameStringStart = reportingId.Length + incidentDate.Length + incidentTime.Length + 3;
            if (selectedText.Length > nameStringStart)
            {
                string nameString = selectedText.Substring(nameStringStart, selectedText.Length - nameStringStart);
                nameString = nameString.Trim();
                // Filling the referrer from the incident clears the teacher combo, so only one
                // source of referrer remains set.
                wc_referred_by_box.Text = nameString;
                wc_referred_by_box.Enabled = true;
                wc_referred_by_box.BackColor = Color.White;
                wc_teachers.SelectedIndex = -1;
                wc_teachers.Text = "";
            }
            else
            {
                // When the text has no name part, the referrer box is emptied but its enabled
                // state and the teacher combo are left unchanged.
                wc_referred_by_box.Text = "";
            }
        }
        else
        {
            behavior_incident_number_text_box.Text = "";
            wc_referred_by_box.Enabled = true;
            wc_referred_by_box.BackColor = Color.White;
            wc_teachers.SelectedIndex = -1;
            wc_teachers.Text = "";
        }
    }


    /// <summary>
    /// The view option is saved on every change, with no separate save step.
    /// </summary>
    protected void ddl_past_year_view_options_SelectedIndexChanged(object sender, EventArgs e)
    {
        SavePastYearsDisciplineRecordViewSettings();
    }

    /// <summary>
    /// Starts a new record. It creates a fresh pending-file key, clears both file repeaters and
    /// puts the form into insert mode.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        isEditing = true;

        String discpStuRefNum = pStuRefNum;

        // Convert.ToString formats the time in the current culture, so the key can contain spaces,
        // slashes and colons. Any code that uses the key must accept those characters.
        string tsString = Convert.ToString(DateTime.Now);
        var userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        var fileKey = userName + "_" + discpStuRefNum + "_" + tsString;
        lbl_file_key.Text = fileKey;

        rpt_pending_files.DataSource = null;
        rpt_pending_files.DataBind();

        rpt_remove_files.DataSource = null;
        rpt_remove_files.DataBind();

        up_upload_file.Update();

        fv_main.ChangeMode(FormViewMode.Insert);

        btn_insert.Visible = false;
        btn_email_selected.Visible = false;

        // The new record is not yet in the list, so any highlighted entry is cleared.
        HighlightRecordFromDisciplineList(kSelectNothing);


        update_panel_student_info.Update();
    }

    protected bool EditAllowed()
    {
        return edit_allowed;
    }

    /// <summary>
    /// Converts server time into the district's zone. pDistrictTimeZoneText must be a system time
    /// zone id, or FindSystemTimeZoneById throws.
    /// </summary>
    protected string CurrDateTime()
    {
        DateTime userTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));

        return userTime.ToShortDateString() + " " + userTime.ToShortTimeString();
    }

    /// <summary>
    /// Returns the server's local date. Unlike CurrDateTime and CurrTime, it does not convert to
    /// the district zone.
    /// </summary>
    protected string CurrDate()
    {
        return DateTime.Now.ToShortDateString();
    }

    protected string CurrTime()
    {
        // "HH:mm" gives 24-hour time in the district zone.
        return TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText)).ToString("HH:mm");
    }

    protected string CurrStudent()
    {
        return pStuRefNum;
    }

    protected string CurrUserName()
    {
        return ((CurrentUserSettings)Session["currUserObject"]).UserName;
    }

    /// <summary>
    /// Runs after every bind of fv_main. It relabels fields for the school year and state, attaches
    /// client-side checks, and reloads every lookup list with the current record's values selected.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        // The school year comes from session and controls which label wording is used below.
        Int16 yr = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        FormViewRow row = fv_main.Row;

        // The empty-data template lacks these controls, so all lookups run only for a real row.
        if (row.RowType != DataControlRowType.EmptyDataRow)
        {

            // code for changing label

            Label lbl_problem_behavior = (Label)row.FindControl("lbl_problem_behavior");
            Label lbl_action_1 = (Label)row.FindControl("lbl_action1");
            Label lbl_action_2 = (Label)row.FindControl("lbl_action2");
            Label lbl_referred_by = (Label)row.FindControl("lbl_referred_by");
            Label lbl_location = (Label)row.FindControl("lbl_location_by");
            Label lbl_removal_date = (Label)row.FindControl("lbl_removal_date");
            Label lbl_removal_length = (Label)row.FindControl("lbl_removal_length");
            Label lbl_exp_zero_tolerance = (Label)row.FindControl("lbl_expulsion_zero_tolerance");
            Label lbl_weapon = (Label)row.FindControl("lbl_weapon");
            Label lbl_unsafe_choice = (Label)row.FindControl("lbl_unsafe_choice");
            Label lbl_behavior_incident_number = (Label)row.FindControl("lbl_behavior_incident_number");

            TextBox txt_removal_date_1 = (TextBox)fv_main.Row.FindControl("txt_removal_date");
            TextBox txt_removal_date_2 = (TextBox)fv_main.Row.FindControl("txt_removal_date2");

            TextBox txt_action_completed_date_1 = (TextBox)fv_main.Row.FindControl("txt_action_completed_date");
            TextBox txt_action_completed_date_2 = (TextBox)fv_main.Row.FindControl("txt_action_completed_date2");

            // Client handlers get the rendered ClientID of each box, so the script addresses the
            // correct element inside the templated form.
            txt_removal_date_1.Attributes.Add("onblur", "return ValidateCustomData('" + txt_removal_date_1.ClientID.ToString() + "');");
            txt_removal_date_2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_removal_date_2.ClientID.ToString() + "');");

            txt_action_completed_date_1.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_completed_date_1.ClientID.ToString() + "');");
            txt_action_completed_date_2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_completed_date_2.ClientID.ToString() + "');");

            TextBox txt_removal_length_1 = (TextBox)fv_main.Row.FindControl("txt_removal_length");
            TextBox txt_removal_length_2 = (TextBox)fv_main.Row.FindControl("txt_removal_length2");

            txt_removal_length_1.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length_1.ClientID.ToString() + "');");
            txt_removal_length_2.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length_2.ClientID.ToString() + "');");

            // comment length check for action 1 and action 2 on key up
            TextBox action_comment_1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
            TextBox action_comment_2 = (TextBox)fv_main.Row.FindControl("txt_comment2");

            action_comment_1.Attributes.Add("onkeyup", "return CheckCommentLength('" + action_comment_1.ClientID.ToString() + "');");
            action_comment_2.Attributes.Add("onkeyup", "return CheckCommentLength('" + action_comment_2.ClientID.ToString() + "');");

            // Years before 2015 use the older wording.
            if (yr < 2015)
            {
                lbl_problem_behavior.Text = "Violation:";
                lbl_action_1.Text = "Consequence 1:";
                lbl_action_2.Text = "Consequence 2:";
                lbl_referred_by.Text = "Referred By:";
                lbl_location.Text = "Location:";
            }


            // This runs after the year check, so for IA the E-coded labels replace the pre-2015
            // wording for problem behavior and action 1.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                lbl_problem_behavior.Text = "Problem Behavior (E0022):";
                lbl_action_1.Text = "Action 1 (E0012):";

                lbl_removal_date.Text = "Removal Date (E0050):";
                lbl_removal_length.Text = "Removal Length (E0040):";
                lbl_exp_zero_tolerance.Text = "Expulsion Zero Tolerance (E0025):";
                lbl_weapon.Text = "Weapon Type (E0060):";

                // Within IA, only years before 2017 relabel the unsafe-choice field.
                if (yr < 2017)
                {
                    lbl_unsafe_choice.Text = "Unsafe School Choice Offense (E0072):";
                }

                lbl_behavior_incident_number.Text = "Behavior Incident Number (E0005):";
            }



            TextBox recordNumTxt = ((TextBox)row.FindControl("txt_recordnumber"));
            string strIswNum = recordNumTxt.Text;

            // Stays -1 when the box is empty. Each loader then finds no stored row and leaves its
            // list at the default.
            Int32 iswNum = -1;

            if (strIswNum.Length > 0)
            {
                // Convert.ToInt16 limits record numbers to 32767. A larger value throws an
                // OverflowException.
                iswNum = Convert.ToInt16(strIswNum);
            }


            DropDownList ddl = (DropDownList)row.FindControl("ddl_problem_behavior");
            RadComboBox rcb = (RadComboBox)row.FindControl("rcb_problem_behavior");
            LoadBehaviorList(rcb, ddl, pStuRefNum, iswNum, "");

            DropDownList ddl_1 = (DropDownList)row.FindControl("ddl_action1");
            RadComboBox rcb_1 = (RadComboBox)row.FindControl("rcb_action1");
            // The same loader fills both action lists. The last argument pair picks
            // ConsequenceCode1 or ConsequenceCode2, with an empty filter that lists every action.
            LoadActionsList(rcb_1, ddl_1, pStuRefNum, iswNum, 1, "");

            DropDownList ddl_2 = (DropDownList)row.FindControl("ddl_action2");
            RadComboBox rcb_2 = (RadComboBox)row.FindControl("rcb_action2");
            LoadActionsList(rcb_2, ddl_2, pStuRefNum, iswNum, 2, "");

            DropDownList ddl_weapon = (DropDownList)row.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddl_weapon, pStuRefNum, iswNum);

            DropDownList ddl_motivation = (DropDownList)row.FindControl("ddl_motivation");
            LoadMotivationList(ddl_motivation, pStuRefNum, iswNum);

            DropDownList ddl_behavior_incident_number = (DropDownList)row.FindControl("ddl_behavior_incident_number");
            LoadBehaviorIncidents(ddl_behavior_incident_number);

            DropDownList ddl_incident_location = (DropDownList)row.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_incident_location, pStuRefNum, iswNum);

            DropDownList ddl_exp_zero_tolerance = (DropDownList)row.FindControl("ddl_expulsion_zero_tolerance");
            // One helper fills both zero-tolerance lists, differing only in the "" and "2" suffix
            // argument.
            LoadExpulsionZeroToleranceList(ddl_exp_zero_tolerance, pStuRefNum, iswNum, "");

            DropDownList ddl_exp_zero_tolerance2 = (DropDownList)row.FindControl("ddl_expulsion_zero_tolerance2");
            LoadExpulsionZeroToleranceList(ddl_exp_zero_tolerance2, pStuRefNum, iswNum, "2");

            DropDownList ddl_severity = (DropDownList)row.FindControl("ddl_severity");
            LoadSeverityList(ddl_severity, pStuRefNum, iswNum);

            DropDownList ddl_seclusion_restraint = (DropDownList)row.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddl_seclusion_restraint, pStuRefNum, iswNum);

            DropDownList ddl_unsafe_choice = (DropDownList)row.FindControl("ddl_unsafe_choice");
            LoadUnsafeChoiceList(ddl_unsafe_choice, pStuRefNum, iswNum);

            Button delBtn = (Button)row.FindControl("btn_delete");
            if (delBtn != null)
            {
                // If the confirm dialog returns false, the delete postback is cancelled.
                delBtn.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }

            TextBox txtBoxName = (TextBox)row.FindControl("txt_referred_by");
            // Each key typed in the referrer box calls client script, and focusing the box places
            // the cursor at the end of its text.
            txtBoxName.Attributes.Add("onKeyUp", "EnableOrDisableDropDown()");
            txtBoxName.Attributes.Add("onFocus", "SetCursorToEnd('" + txtBoxName.ClientID + "')");

        }
    }

    /// <summary>
    /// Refreshing the incident panel here lets a mode switch during a partial postback reach the
    /// browser.
    /// </summary>
    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        update_panel_incident_detail.Update();
    }

    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        // Insert and email stay hidden while the form is in insert or edit mode. ItemCommand shows
        // them again after a save or cancel.
        if (fv_main.CurrentMode == FormViewMode.Insert || fv_main.CurrentMode == FormViewMode.Edit)
        {
            btn_insert.Visible = false;
            btn_email_selected.Visible = false;
        }
    }

    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        // Student and record number are read from the current row's boxes. txt_recordnumber must
        // hold a number, or Convert.ToInt16 throws before any command runs.
        string strStuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;

        int iswNum = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);

        // This key uses the same user_student_time formula as btn_insert. Only EditData stores it.
        string tsString = Convert.ToString(DateTime.Now);
        var userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        var fileKey = userName + "_" + strStuRefNum + "_" + tsString;

        int newRowNum;

        bool is_finished = false;

        // is_finished is true only when the hidden field holds "1". Because it is reset at the
        // end, the flag applies to a single command.
        if (hdn_is_finished.Value == "1")
        {
            is_finished = true;
        }


        switch (e.CommandName)
        {
            case "EditData":
                fv_main.ChangeMode(FormViewMode.Edit);
                lbl_file_key.Text = fileKey;
                btn_insert.Visible = false;
                btn_email_selected.Visible = false;
                isEditing = true;
                LoadStudentDiscipline(strStuRefNum, iswNum);
                break;
            // Pending file changes are cleared before the record is deleted, and the file key is
            // emptied with them.
            case "DeleteData":
                ClearfileChanges();
                lbl_file_key.Text = "";
                isEditing = false;
                DeleteStudentDisciplineRec(strStuRefNum, iswNum);
                break;
            case "UpdateEdit":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                // The save returns the row number used to attach pending files and to highlight
                // the list. The reload still uses the original iswNum.
                newRowNum = UpdateStudentDiscipline(strStuRefNum, iswNum, is_finished);
                InsertFilesFromPending(newRowNum);
                lbl_file_key.Text = "";
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = true;
                LoadStudentDiscipline(strStuRefNum, iswNum);
                HighlightRecordFromDisciplineList(newRowNum);
                break;
            case "CancelEdit":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;
                // The draft list is tried first. An empty selection makes Convert.ToInt16 throw,
                // and the catch falls back to the finished-records list.
                try
                {
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                }
                catch
                {
                    pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                }
                LoadStudentDiscipline(strStuRefNum, pStuRecNumDisc);
                break;
            case "UpdateInsert":
                // For an insert, the returned newRowNum is the only identifier of the new record.
                // It keys the pending files, the reload and the highlight.
                newRowNum = UpdateStudentDiscipline(strStuRefNum, iswNum, is_finished);
                InsertFilesFromPending(newRowNum);
                lbl_file_key.Text = "";
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = true;
                LoadStudentDiscipline(strStuRefNum, newRowNum);
                HighlightRecordFromDisciplineList(newRowNum);
                break;
            case "CancelInsert":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;


                // After cancelling an insert, the first draft record is shown. If there is none,
                // the first finished record is shown, and if neither list has records, the row's
                // own number is used.
                if (lbox_draft_discpRecs.Items.Count > 0)
                {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                    LoadStudentDiscipline(strStuRefNum, pStuRecNumDisc);
                }
                else if (lbox_discpRecs.Items.Count > 0)
                {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    // When highlighting leaves the finished list with no selection, index 0 is
                    // forced so the conversion below has a value.
                    if (lbox_discpRecs.SelectedValue == "")
                    {
                        lbox_discpRecs.SelectedIndex = 0;
                    }
                    pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                    LoadStudentDiscipline(strStuRefNum, pStuRecNumDisc);
                }
                else
                {
                    LoadStudentDiscipline(strStuRefNum, iswNum);
                }


                break;
        }

        if (fv_main.FindControl("btn_print") != null)
        {
            // The print button is registered for a full postback, so a click on it does not run as
            // a partial update.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }
        // Resetting the flag keeps a stale "finished" state from carrying into the next command.
        hdn_is_finished.Value = "0";
    }

    /// <summary>
    /// Removes one discipline record and its communication rows in a single transaction, notifies
    /// the SIF event feed for students PrireTia.Common flags, then reloads the list.
    /// </summary>
    protected void DeleteStudentDisciplineRec(string snum, int rnum)
    {
        string tbl_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string tbl_communication = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");


        string strDelCmd1 = "DELETE FROM " + tbl_discipline +
                           " WHERE StuRefNum = '" + MySqlHelper.EscapeString(snum) + "'" +
                           " AND AutoSequenceID = " + rnum + ";";

        // Communication rows are matched only by DisciplineID equal to the record number, with no
        // student filter.
        string strDelCmd2 = "DELETE FROM " + tbl_communication +
                           " WHERE DisciplineID = " + rnum + ";";

        // Both deletes are joined into one string so they run in the same transaction.
        DataAccess.RunNonQueryTransaction(strDelCmd1 + strDelCmd2);
        if(PrireTia.Common.IsInterestingSifStudent(snum))
        {           
            PrireTia.Common.Insert_SIF_Event(snum, "DELETE", "DisciplineIncident", "A", "Delete Incident.");
        }

        // The record list is rebuilt and the detail panel refreshed, so the deleted entry
        // disappears in the same partial postback.
        LoadDisciplineList(snum);
        update_panel_incident_detail.Update();
    }
}
