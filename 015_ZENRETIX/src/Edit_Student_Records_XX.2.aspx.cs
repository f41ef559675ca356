/*
 * Shows and edits one student's discipline records in a FormView. Each Load*List method binds a
 * lookup table to a dropdown, then reads the stored code for the given student and AutoSequenceID
 * from the discipline table for the current year and building, and selects it. fv_main_DataBound
 * runs these loaders after every bind, passing the number from txt_recordnumber, or -1 when that
 * box is blank. fv_main_ItemCommand handles the edit, delete, save and cancel commands. For each
 * it sets the FormView mode, enables or disables the record list boxes, shows or hides the insert
 * and email buttons, sets isEditing and the pending-file key in lbl_file_key, then reloads the
 * record. A delete removes the discipline row and its linked communication rows in one transaction
 * call, then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Linq;
using MySql.Data.MySqlClient;
using TelmeLio;
using NorleTro;
using ZENRETIXLib;
using TelveRen;
using PrireTia;
using Telerik.Web.UI;

public partial class Discipline_Edit_Student_Records_XX : Page
{
    /// <summary>
    /// Escapes text for use inside single-quoted MySQL literals, turning null into an empty string
    /// so the query still builds. Only string arguments go through it; record numbers are ints
    /// joined into the SQL directly.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return MySqlHelper.EscapeString(value ?? "");
    }

    /// <summary>
    /// The num suffix picks the column: "" reads ExpulsionZeroTolerance and "2" reads
    /// ExpulsionZeroTolerance2, so both expulsion dropdowns share this method.
    /// </summary>
    protected void LoadExpulsionZeroToleranceList(DropDownList ddl, string StuRefNum, int RecordNum, string num)
    {
        var disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        const string expulsionZeroToleranceTableName = "static_discipline_expulsion_zero_tolerance_type";

        // FIND_IN_SET gives each code's 1-based position in "99,0,1", so those codes sort in that
        // order. Codes not in the list get 0 and sort ahead of them. In the verbatim string the
        // doubled quotes become a double-quoted MySQL literal.
        const string expulsionZeroToleranceQuery = @"SELECT ExpulsionCode AS dvalue , ExpulsionType AS dtext FROM " + expulsionZeroToleranceTableName + @" ORDER BY FIND_IN_SET(ExpulsionCode,""99,0,1"");";
        var expulsionZeroToleranceDataTable = DataAccess.RunSqlQuerywithDataTable(expulsionZeroToleranceQuery);

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = expulsionZeroToleranceDataTable;
        ddl.DataBind();

        // Reads the stored value for this student and record so the freshly bound list can show it
        // as selected.
        string strExpulsionZeroToleranceBld = @"SELECT ExpulsionZeroTolerance" + num + " FROM " + disciplineTableName + " WHERE StuRefNum = '" + EscapeSql(StuRefNum) + "' AND AutoSequenceID = " + RecordNum + ";";

        DataTable dtExpulsionZeroToleranceBld = DataAccess.RunSqlQuerywithDataTable(strExpulsionZeroToleranceBld);

        if (dtExpulsionZeroToleranceBld.Rows.Count > 0)
        {
            // With several matching rows each assignment overwrites the last, so the final row
            // wins. The stored value must be one of the bound codes, because ListControl throws
            // when SelectedValue names an item that isn't in the list.
            for (var j = 0; j < dtExpulsionZeroToleranceBld.Rows.Count; j++)
            {
                ddl.SelectedValue = dtExpulsionZeroToleranceBld.Rows[j]["ExpulsionZeroTolerance" + num].ToString();
            }
        }
    }

    /// <summary>
    /// Binds the severity lookup, then marks the item whose numeric code equals the stored
    /// Severity. A record with no matching row keeps the list's default first item selected.
    /// </summary>
    protected void LoadSeverityList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        var disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        const string severityTableName = "static_discipline_severity";

        const string severityQuery = @"SELECT SeverityCode AS dvalue , SeverityType AS dtext FROM " + severityTableName + ";";
        var severityDataTable = DataAccess.RunSqlQuerywithDataTable(severityQuery);

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = severityDataTable;
        ddl.DataBind();

        string strSeverityBld = @"SELECT Severity FROM " + disciplineTableName + " WHERE StuRefNum = '" + EscapeSql(StuRefNum) + "' AND AutoSequenceID = " + RecordNum + ";";

        DataTable dtSeverityBld = DataAccess.RunSqlQuerywithDataTable(strSeverityBld);

        if (dtSeverityBld.Rows.Count > 0)
        {
            for (var j = 0; j < dtSeverityBld.Rows.Count; j++)
            {
                // Field<Int16> requires the column to be a non-null 16-bit integer; a NULL value
                // can't be read as a non-nullable Int16.
                var tmpAction = dtSeverityBld.Rows[j].Field<Int16>("Severity");
                for (var i = 0; i < ddl.Items.Count; i++)
                {
                    // Items are matched numerically, so every lookup code must parse as an Int16.
                    // Setting Selected on an item leaves the other items' state unchanged.
                    if (Convert.ToInt16(ddl.Items[i].Value) == tmpAction)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same bind-then-select pattern as LoadSeverityList, using the seclusion/restraint lookup and
    /// the SeclusionRestraint column.
    /// </summary>
    protected void LoadSeclusionRestraintList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        var disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        const string seclusionRestraintTableName = "static_discipline_seclusion_restraint_type";

        const string seclusionRestraintQuery = @"SELECT SeclusionRestraintCode AS dvalue , SeclusionRestraintType AS dtext FROM " + seclusionRestraintTableName + ";";
        var seclusionRestraintDataTable = DataAccess.RunSqlQuerywithDataTable(seclusionRestraintQuery);

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource =  seclusionRestraintDataTable;
        ddl.DataBind();

        string strSeclusionRestraintBld = @"SELECT SeclusionRestraint FROM " + disciplineTableName + " WHERE StuRefNum = '" + EscapeSql(StuRefNum) + "' AND AutoSequenceID = " + RecordNum + ";";

        DataTable dtSeclusionRestraintBld = DataAccess.RunSqlQuerywithDataTable(strSeclusionRestraintBld);

        if (dtSeclusionRestraintBld.Rows.Count > 0)
        {
            for (var j = 0; j < dtSeclusionRestraintBld.Rows.Count; j++)
            {
                var tmpAction = dtSeclusionRestraintBld.Rows[j].Field<Int16>("SeclusionRestraint");
                for (var i = 0; i < ddl.Items.Count; i++)
                {
                    if (Convert.ToInt16(ddl.Items[i].Value) == tmpAction)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same bind-then-select pattern as LoadSeverityList, using the motivation lookup table and the
    /// Motivation column.
    /// </summary>
    protected void LoadMotivationList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        var disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        const string motivationTableName = "static_discipline_motiviation";

        const string motivationQuery = @"SELECT MotivationCode AS dvalue , MotivationType AS dtext FROM " + motivationTableName + "; ";
        var motivationDataTable = DataAccess.RunSqlQuerywithDataTable(motivationQuery);

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = motivationDataTable;
        ddl.DataBind();

        string strMotivationBld = @"SELECT Motivation FROM " + disciplineTableName + " WHERE StuRefNum = '" + EscapeSql(StuRefNum) + "' AND AutoSequenceID = " + RecordNum + ";";

        DataTable dtMotivationBld = DataAccess.RunSqlQuerywithDataTable(strMotivationBld);

        if (dtMotivationBld.Rows.Count > 0)
        {
            for (var j = 0; j < dtMotivationBld.Rows.Count; j++)
            {
                var tmpAction = dtMotivationBld.Rows[j].Field<Int16>("Motivation");
                for (var i = 0; i < ddl.Items.Count; i++)
                {
                    if (Convert.ToInt16(ddl.Items[i].Value) == tmpAction)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Weapon codes are compared as strings rather than Int16, because the lookup orders them by
    /// letter codes.
    /// </summary>
    protected void LoadWeaponTypeList(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        var disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        const string weaponTableName = "static_weapontypes_ia";

        // FIND_IN_SET sorts weapon codes by their position in the given letter list; codes not
        // listed get 0 and appear first.
        const string weaponQuery = @"SELECT WeaponType AS dvalue , WeaponTypeDescription AS dtext FROM " + weaponTableName + @" ORDER BY FIND_IN_SET(WeaponType,""N,H,R,F,K,B,L,O"");";
        var weaponDataTable = DataAccess.RunSqlQuerywithDataTable(weaponQuery);

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = weaponDataTable;
        ddl.DataBind();

        string strWeaponTypeBld = @"SELECT WeaponType FROM " + disciplineTableName + " WHERE StuRefNum = '" + EscapeSql(StuRefNum) + "' AND AutoSequenceID = " + RecordNum + ";";

        DataTable dtWeaponTypeBld = DataAccess.RunSqlQuerywithDataTable(strWeaponTypeBld);

        if (dtWeaponTypeBld.Rows.Count > 0)
        {
            for (var j = 0; j < dtWeaponTypeBld.Rows.Count; j++)
            {
                var tmpAction = dtWeaponTypeBld.Rows[j]["WeaponType"].ToString();
                for (var i = 0; i < ddl.Items.Count; i++)
                {
                    if (ddl.Items[i].Value == tmpAction)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds one action list for consequence slot 1 or 2 and binds it to a RadComboBox, a
    /// DropDownList, or both; either control may be null. filterString narrows both parts of the
    /// query by substring, and the stored ConsequenceCode1 or ConsequenceCode2 is then selected.
    /// </summary>
    protected void LoadActionsList(RadComboBox rcb, DropDownList ddl, string stuRefNum, int recordNum, int consequenceNum, string filterString)
    {
        var tableAndViewNameConsequences = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        var tableDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        // The name variables start with placeholder text and are passed by ref, so
        // GetActionTableAndFieldNames can replace them with the view and column names for this
        // state code and school year.
        var schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var activeLicState = "XX";
        var viewNameBehaviors = "ViewNameBehaviors";
        var fieldNameActionMap = "FieldNameActionMap";
        var fieldNameActionCode = "FieldNameActionCode";
        var fieldNameActionDescription = "FieldNameActionDescription";
        var fieldNameActionState = "FieldNameActionState";

        TelveRen.Discipline.GetActionTableAndFieldNames(activeLicState, schoolYear, ref viewNameBehaviors, ref fieldNameActionMap, ref fieldNameActionCode,
            ref fieldNameActionDescription, ref fieldNameActionState, "");

        var escapedFilter = EscapeSql(filterString);
        var actionQuery = " SELECT " + fieldNameActionCode + " AS dvalue ";
        // When lic_StateRpting is 4 and this is slot 1, the description gets a StateCode prefix.
        // Codes 1001–1006 get "** ", code 0 keeps its bare description, and all others get "* ".
        // For example, code 1003 with StateCode S and description D shows as "** S - D".
        if ((Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4) && consequenceNum == 1)
        {
            actionQuery += @", (CASE WHEN " + fieldNameActionCode + " IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('** ', StateCode, ' - ', " + fieldNameActionDescription + @")) 
                                     WHEN " + fieldNameActionCode + " = 0 THEN " + fieldNameActionDescription + @" ELSE  (CONCAT('* ', StateCode, ' - ', " + fieldNameActionDescription + @")) END) AS dtext ";

        }
        else
        {
            // Otherwise code 0 stays bare and every other action is prefixed with "*". This keeps
            // state actions apart from local consequences, which carry no marker.
            actionQuery += @", (CASE WHEN " + fieldNameActionCode + " = 0 THEN " + fieldNameActionDescription + @" ELSE  (CONCAT('*', " + fieldNameActionDescription + @")) END) AS dtext ";
        }
        // MySQL allows HAVING on the dtext alias without GROUP BY, so the filter applies to the
        // built label. An empty filter gives LIKE '%%', which matches every non-null label. UNION
        // drops duplicate value/text pairs and appends local consequences with non-blank names.
        actionQuery += "FROM " + viewNameBehaviors +
                            " HAVING (dtext LIKE '%" + escapedFilter + "%') " +
                            "UNION " +
                            " SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + tableAndViewNameConsequences + " WHERE Consequence <> '' HAVING (dtext LIKE '%" + escapedFilter + "%');";
        DataTable dtAction = DataAccess.RunSqlQuerywithDataTable(actionQuery);

        // The null checks let a caller bind only the combo box or only the dropdown.
        if (rcb != null)
        {
            rcb.DataTextField = "dtext";
            rcb.DataValueField = "dvalue";
            rcb.DataSource = dtAction;
            rcb.DataBind();
        }

        if (ddl != null)
        {
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = dtAction;
            ddl.DataBind();
        }

        // consequenceNum forms the column name, so 1 reads ConsequenceCode1 and 2 reads
        // ConsequenceCode2.
        var strActionBld = @"SELECT ConsequenceCode" + consequenceNum + " FROM " + tableDiscipline + " WHERE StuRefNum = '" + EscapeSql(stuRefNum) +
                                "' AND AutoSequenceID = " + recordNum + ";";

        var dtActionBld = DataAccess.RunSqlQuerywithDataTable(strActionBld);

        if (dtActionBld.Rows.Count > 0)
        {
            for (var j = 0; j < dtActionBld.Rows.Count; j++)
            {
                if (rcb != null) rcb.SelectedValue = dtActionBld.Rows[j]["ConsequenceCode" + consequenceNum].ToString();
                if (ddl != null) ddl.SelectedValue = dtActionBld.Rows[j]["ConsequenceCode" + consequenceNum].ToString();
            }
        }
    }

    /// <summary>
    /// Binds a "Not Specified" entry with value 0 plus the local consequences, selects the stored
    /// code, and returns it. It returns 0 when no discipline row matches.
    /// </summary>
    protected int LoadConsequenceList(DropDownList ddl, string StuRefNum, int RecordNum, int ConsequenceNum)
    {
        var tmpActionBld = 0;
        var tableAndViewNameConsequences = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        var tableDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");


        // The leading literal SELECT gives a 0 choice even when the consequences table has no
        // non-blank rows.
        var actionQuery = @"SELECT 0 AS dvalue , 'Not Specified' AS dtext UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext " +
                            "FROM " + tableAndViewNameConsequences + " WHERE Consequence <> ''; ";
        var dtAction = DataAccess.RunSqlQuerywithDataTable(actionQuery);

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtAction;
        ddl.DataBind();

        string strActionBld = @"SELECT ConsequenceCode" + ConsequenceNum + " FROM " + tableDiscipline + " WHERE StuRefNum = '" + EscapeSql(StuRefNum) +
                                "' AND AutoSequenceID = " + RecordNum + ";";

        DataTable dtActionBld = DataAccess.RunSqlQuerywithDataTable(strActionBld);

        if (dtActionBld.Rows.Count > 0)
        {
            for (int j = 0; j < dtActionBld.Rows.Count; j++)
            {
                // When several rows match, tmpActionBld keeps the last row's code, and that is the
                // value returned.
                tmpActionBld = dtActionBld.Rows[j].Field<Int16>("ConsequenceCode" + ConsequenceNum);
                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    if (Convert.ToInt16(ddl.Items[i].Value) == tmpActionBld)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }

        return tmpActionBld;
    }

    /// <summary>
    /// Fills date, time and referrer from the selected incident's display text, which must hold at
    /// least three space-separated tokens: id, date and time. Anything after them is the referrer.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        var incidentList = (DropDownList)sender;
        var formview = (FormView)incidentList.NamingContainer;
        var tb_ref_person = (TextBox)formview.FindControl("txt_referred_by");
        var tb_incident_id = (TextBox)formview.FindControl("txt_behavior_incident_number");
        var teacher_list_control = (RadComboBox)formview.FindControl("wc_teachers");
      
        // An empty value is the "no incident" entry, handled in the else branch.
        if (!string.IsNullOrEmpty(incidentList.SelectedItem.Value))
        {
            tb_incident_id.Text = incidentList.SelectedValue;
            var tmp_string = incidentList.SelectedItem.Text;
            var summary_string = tmp_string.Split(' ');
            var incident_id = summary_string[0];
            var date_string = summary_string[1];
            ((TextBox)formview.FindControl("txt_date")).Text = date_string.Trim();
            var time_string = summary_string[2];
            ((TextBox)formview.FindControl("txt_time")).Text = time_string.Trim();

            // reconstruct string of incidentTitle and incident Referred to Perosn
            var tmp_string_length = incident_id.Length + date_string.Length + time_string.Length + 3;
            // The offset counts the three tokens plus three separating spaces. For example, tokens
            // of 2, 8 and 5 characters give 18, so the referrer text starts at index 18. Text no
            // longer than that has no referrer.
            if(tmp_string.Length > tmp_string_length)
            {
                var full_ref_string = tmp_string.Substring(tmp_string_length, tmp_string.Length - tmp_string_length);
                full_ref_string = full_ref_string.Trim();
                // finish it off by setting the tb text...
                tb_ref_person.Text = full_ref_string;
                // Putting the referrer in the text box also clears the teacher combo, so both are
                // never filled at once.
                tb_ref_person.Enabled = true;
                tb_ref_person.BackColor = System.Drawing.Color.White;
                teacher_list_control.SelectedIndex = -1;
                teacher_list_control.Text = "";
            }
            else
            {
                // With no referrer in the text, only the box is blanked; the teacher combo keeps
                // its selection.
                tb_ref_person.Text = "";
            }
        }
        else
        {
            // Clearing the incident makes the referrer box editable again and resets the teacher
            // choice.
            tb_incident_id.Text = "";
            tb_ref_person.Enabled = true;
            tb_ref_person.BackColor = System.Drawing.Color.White;
            teacher_list_control.SelectedIndex = -1;
            teacher_list_control.Text = "";
        }
    }

    protected void ddl_past_year_view_options_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Saves the chosen past-years view option as soon as the selection changes.
        SavePastYearsDisciplineRecordViewSettings();
    }

    /// <summary>
    /// Starts an insert. isEditing is set and a file key is built from the user name, student and
    /// current time, which ties uploaded files to the new record. The key stays in lbl_file_key
    /// until a save or cancel clears it.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        isEditing = true;

        var stuRefNum = pStuRefNum;
        var time_now = Convert.ToString(DateTime.Now);
        var userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        var key_string = userName + "_" + stuRefNum + "_" + time_now;
        lbl_file_key.Text = key_string;

        // Binding null empties both file repeaters so no files from an earlier record show as
        // pending.
        rpt_pending_files.DataSource = null;
        rpt_pending_files.DataBind();

        rpt_remove_files.DataSource = null;
        rpt_remove_files.DataBind();

        up_upload_file.Update();

        // The disabled attribute stops record switching mid-insert; the UpdateInsert and
        // CancelInsert commands remove it.
        lbox_discpRecs.Attributes.Add("disabled", "");
        lbox_draft_discpRecs.Attributes.Add("disabled", "");
        lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
        lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;
        btn_email_selected.Visible = false;
        // Clears any highlighted record, since the new record doesn't exist yet.
        HighlightRecordFromDisciplineList(kSelectNothing);

        update_panel_student_info.Update();
    }

    protected bool EditAllowed()
    {
        return edit_allowed;
    }

    protected string CurrDateTime()
    {
        // Converts server time into the district zone named by pDistrictTimeZoneText.
        // FindSystemTimeZoneById throws TimeZoneNotFoundException for an unknown id.
        var tmptime = System.TimeZoneInfo.ConvertTime(DateTime.Now, System.TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        return tmptime.ToShortDateString() + " " + tmptime.ToShortTimeString();
    }

    protected string CurrDate()
    {
        // Uses server local time with no zone conversion, so near midnight its date can differ
        // from CurrDateTime's.
        return DateTime.Now.ToShortDateString();
    }

    protected string CurrTime()
    {
        // "HH:mm" gives 24-hour time in the district zone, for example 14:05.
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
    /// Configures the bound row after every data bind: it shows year-gated sections, attaches
    /// client-side validation scripts, sets state labels and fills every dropdown for the current
    /// record.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        var localSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var row = fv_main.Row;

        // An empty-data row has none of these controls, so FindControl would return null for all
        // of them.
        if (row.RowType != DataControlRowType.EmptyDataRow)
        {
            // ph_pbis_1
            var ph_pbis_1 = (PlaceHolder)row.FindControl("ph_pbis_1");
            // The placeholders ph_pbis_1 to ph_pbis_3 appear only for school years 2015 and later;
            // incident location appears from 2016.
            ph_pbis_1.Visible = (localSchoolSpecsYear >= 2015);

            // ph_pbis_2
            var ph_pbis_2 = (PlaceHolder)row.FindControl("ph_pbis_2");
            ph_pbis_2.Visible = (localSchoolSpecsYear >= 2015);

            // ph_pbis_3
            var ph_pbis_3 = (PlaceHolder)row.FindControl("ph_pbis_3");
            ph_pbis_3.Visible = (localSchoolSpecsYear >= 2015);

            var ph_incident_location = (PlaceHolder)row.FindControl("ph_incident_location");
            ph_incident_location.Visible = (localSchoolSpecsYear >= 2016);

            var lbl_problem_behavior = (Label)row.FindControl("lbl_problem_behavior");
            var lbl_action1 = (Label)row.FindControl("lbl_action1");
            var lbl_action2 = (Label)row.FindControl("lbl_action2");
            var lbl_referred_by = (Label)row.FindControl("lbl_referred_by");
            var lbl_location_by = (Label)row.FindControl("lbl_location_by");
            var lbl_removal_date = (Label)row.FindControl("lbl_removal_date");
            var lbl_removal_length = (Label)row.FindControl("lbl_removal_length");
            var lbl_expulsion_zero_tolerance = (Label)row.FindControl("lbl_expulsion_zero_tolerance");
            var lbl_weapon = (Label)row.FindControl("lbl_weapon");
            var lbl_unsafe_choice = (Label)row.FindControl("lbl_unsafe_choice");
            var lbl_behavior_incident_number = (Label)row.FindControl("lbl_behavior_incident_number");
            var tbRemovalStart = (TextBox)fv_main.Row.FindControl("txt_removal_date");
            var tbRemovalEnd = (TextBox)fv_main.Row.FindControl("txt_removal_date2");
            var tbActionCompletedStart = (TextBox)fv_main.Row.FindControl("txt_action_completed_date");
            var tbActionCompletedEnd = (TextBox)fv_main.Row.FindControl("txt_action_completed_date2");
            // ClientID is passed so the client scripts can find the rendered element, whose id
            // differs from the server id inside the FormView.
            tbRemovalStart.Attributes.Add("onblur", "return ValidateCustomData('" + tbRemovalStart.ClientID + "');");
            tbRemovalEnd.Attributes.Add("onblur", "return ValidateCustomData('" + tbRemovalEnd.ClientID + "');");
            tbActionCompletedStart.Attributes.Add("onblur", "return ValidateCustomData('" + tbActionCompletedStart.ClientID + "');");
            tbActionCompletedEnd.Attributes.Add("onblur", "return ValidateCustomData('" + tbActionCompletedEnd.ClientID + "');");

            var tbRemovalLength = (TextBox)fv_main.Row.FindControl("txt_removal_length");
            var tbRemovalLength2 = (TextBox)fv_main.Row.FindControl("txt_removal_length2");
            tbRemovalLength.Attributes.Add("onblur", "return ValidateLengthInDays('" + tbRemovalLength.ClientID + "');");
            tbRemovalLength2.Attributes.Add("onblur", "return ValidateLengthInDays('" + tbRemovalLength2.ClientID + "');");

            var tbComment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
            var tbComment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");
            tbComment1.Attributes.Add("onkeyup", "return CheckCommentLength('" + tbComment1.ClientID + "');");
            tbComment2.Attributes.Add("onkeyup", "return CheckCommentLength('" + tbComment2.ClientID + "');");

            // add these labels from friendly data
            if (localSchoolSpecsYear < 2015)
            {
                lbl_problem_behavior.Text = "Violation:";
                lbl_action1.Text = "Consequence 1:";
                lbl_action2.Text = "Consequence 2:";
                lbl_referred_by.Text = "Referred By:";
                lbl_location_by.Text = "Location:";
            }

            // add these Iowa labels from friendly data
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                lbl_problem_behavior.Text = "Problem Behavior (E0022):";
                lbl_action1.Text = "Action 1 (E0012):";
                lbl_removal_date.Text = "Removal Date (E0050):";
                lbl_removal_length.Text = "Removal Length (E0040):";
                lbl_expulsion_zero_tolerance.Text = "Expulsion Zero Tolerance (E0025):";
                lbl_weapon.Text = "Weapon Type (E0060):";
                // The unsafe-choice label is set only for school years before 2017.
                if (localSchoolSpecsYear < 2017)
                {
                    lbl_unsafe_choice.Text = "Unsafe School Choice Offense (E0072):";
                }
                lbl_behavior_incident_number.Text = "Behavior Incident Number (E0005):";
            }

            var RecordNumber = "";
            RecordNumber = ((TextBox)row.FindControl("txt_recordnumber")).Text;
            // -1 is used when the record number box is blank, and the loaders then query
            // AutoSequenceID -1.
            var ErrorRecordNumber = -1;

            if (RecordNumber.Length > 0)
                ErrorRecordNumber = Convert.ToInt16(RecordNumber);

            var ddl_problem_behavior = (DropDownList)row.FindControl("ddl_problem_behavior");
            var rcb_problem_behavior = (RadComboBox)row.FindControl("rcb_problem_behavior");
            // The loaders get an empty filter here, so each list holds every option.
            LoadBehaviorList(rcb_problem_behavior, ddl_problem_behavior, pStuRefNum, ErrorRecordNumber, "");

            var ddl_action1 = (DropDownList)row.FindControl("ddl_action1");
            var rcb_action1 = (RadComboBox)row.FindControl("rcb_action1");
            LoadActionsList(rcb_action1, ddl_action1, pStuRefNum, ErrorRecordNumber, 1, "");

            var ddl_action2 = (DropDownList)row.FindControl("ddl_action2");
            var rcb_action2 = (RadComboBox)row.FindControl("rcb_action2");
            LoadActionsList(rcb_action2, ddl_action2, pStuRefNum, ErrorRecordNumber, 2, "");

            var ddl_weapon = (DropDownList)row.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddl_weapon, pStuRefNum, ErrorRecordNumber);

            var ddl_motivation = (DropDownList)row.FindControl("ddl_motivation");
            LoadMotivationList(ddl_motivation, pStuRefNum, ErrorRecordNumber);

            var ddl_behavior_incident_number = (DropDownList)row.FindControl("ddl_behavior_incident_number");
            LoadBehaviorIncidents(ddl_behavior_incident_number);

            var ddl_incident_location = (DropDownList)row.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_incident_location, pStuRefNum, ErrorRecordNumber);

            var ddl_instructional_format = (DropDownList)row.FindControl("ddl_instructional_format");
            LoadInstructionalFormatList(ddl_instructional_format, pStuRefNum, ErrorRecordNumber);

            var ddl_expulsion_zero_tolerance = (DropDownList)row.FindControl("ddl_expulsion_zero_tolerance");
            // "" and "2" select the two expulsion columns of the same record.
            LoadExpulsionZeroToleranceList(ddl_expulsion_zero_tolerance, pStuRefNum, ErrorRecordNumber, "");

            var ddl_expulsion_zero_tolerance2 = (DropDownList)row.FindControl("ddl_expulsion_zero_tolerance2");
            LoadExpulsionZeroToleranceList(ddl_expulsion_zero_tolerance2, pStuRefNum, ErrorRecordNumber, "2");

            var ddl_severity = (DropDownList)row.FindControl("ddl_severity");
            LoadSeverityList(ddl_severity, pStuRefNum, ErrorRecordNumber);

            var ddl_seclusion_restraint = (DropDownList)row.FindControl("ddl_seclusion_restraint");
            LoadSeclusionRestraintList(ddl_seclusion_restraint, pStuRefNum, ErrorRecordNumber);

            var ddl_unsafe_choice = (DropDownList)row.FindControl("ddl_unsafe_choice");
            LoadUnsafeChoiceList(ddl_unsafe_choice, pStuRefNum, ErrorRecordNumber);

            var deleteButton = (Button)row.FindControl("btn_delete");
            if (deleteButton != null)
            {
                // Returning confirm's result cancels the delete postback when the user declines.
                deleteButton.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }

            var tb_ref_person = (TextBox)row.FindControl("txt_referred_by");
            // Typing in the referrer box runs EnableOrDisableDropDown on the client.
            tb_ref_person.Attributes.Add("onKeyUp", "EnableOrDisableDropDown()");
            // this prevents the cursors at the beginning of the string onfocus
            tb_ref_person.Attributes.Add("onFocus", "SetCursorToEnd('"+tb_ref_person.ClientID+"')");
        }
    }

    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        // Refreshes the detail panel so the new mode renders during a partial postback.
        update_panel_incident_detail.Update();
    }

    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        // Insert and email stay hidden in every non-read-only mode; the command handlers show them
        // again.
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
            btn_email_selected.Visible = false;
        }
    }

    /// <summary>
    /// Reads the student and record number from the current row before any mode change rebinds it.
    /// txt_recordnumber must hold a number that Convert.ToInt16 accepts.
    /// </summary>
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        var snum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        var rnum = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        var time_now = Convert.ToString(DateTime.Now);
        var userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        var key_string = userName + "_" + snum + "_" + time_now;
        var isLocked = false;

        // A "1" in hdn_is_finished locks the saved record. It is reset to "0" at the end, so the
        // flag covers only this postback.
        if (hdn_is_finished.Value == "1")
        {
            isLocked = true;
        }

        switch (e.CommandName)
        {
            case "EditData":
                lbox_discpRecs.Attributes.Add("disabled", "");
                lbox_draft_discpRecs.Attributes.Add("disabled", "");
                lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

                // start the edit for the current record, set the file unique key
                fv_main.ChangeMode(FormViewMode.Edit);
                // A fresh key per edit session groups the files uploaded while editing.
                lbl_file_key.Text = key_string;
                // disable the insert button.
                btn_insert.Visible = false;
                btn_email_selected.Visible = false;

                isEditing = true;
                LoadStudentDiscipline(snum, rnum);
                break;

            case "DeleteData":
                // Pending file changes and the key are dropped before the row is deleted.
                ClearfileChanges();
                lbl_file_key.Text = "";
                isEditing = false;
                DeleteStudentDisciplineRec(snum, rnum);
                break;

            case "UpdateEdit":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

                // return to the read-only  view
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                // The mode is switched first, then the save returns the record number used to
                // attach pending files and to highlight the record.
                var resultRecordNumberEdit = UpdateStudentDiscipline(snum, rnum, isLocked);
                InsertFilesFromPending(resultRecordNumberEdit);
                lbl_file_key.Text = "";
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;
                LoadStudentDiscipline(snum, rnum);
                HighlightRecordFromDisciplineList(resultRecordNumberEdit);
                break;

            case "CancelEdit":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

                // return to the list view on a cancel
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;
                // Convert.ToInt16 throws FormatException on an empty selection, so an empty draft
                // list falls through to the main list. If both lists are empty, the second
                // conversion throws.
                try
                {
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                }
                catch
                {
                    pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                }
                LoadStudentDiscipline(snum, pStuRecNumDisc);
                break;

            case "UpdateInsert":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

                // Update the tables
                resultRecordNumberEdit = UpdateStudentDiscipline(snum, rnum, isLocked);
                InsertFilesFromPending(resultRecordNumberEdit);
                lbl_file_key.Text = "";
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                // turn off the editing flag
                isEditing = false;
                // refresh the form
                LoadStudentDiscipline(snum, resultRecordNumberEdit);
                HighlightRecordFromDisciplineList(resultRecordNumberEdit);
                break;

            case "CancelInsert":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

                // return to the list view on a cancel
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                // turn off the editing flag
                isEditing = false;

                // After a cancelled insert, the first draft record is preferred, then the first
                // saved record, then rnum.
                if (lbox_draft_discpRecs.Items.Count > 0)
                {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                    LoadStudentDiscipline(snum, pStuRecNumDisc);
                }
                else if (lbox_discpRecs.Items.Count > 0)
                {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    // An empty SelectedValue is forced to the first item so the Int16 conversion
                    // below succeeds.
                    if (lbox_discpRecs.SelectedValue == "")
                        lbox_discpRecs.SelectedIndex = 0;
                    pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                    LoadStudentDiscipline(snum, pStuRecNumDisc);
                }
                else
                {
                    LoadStudentDiscipline(snum, rnum);
                }
                break;
        }

        if (fv_main.FindControl("btn_print") != null)
        {
            var scriptManager = ScriptManager.GetCurrent(this.Page);
            // Registering btn_print as a postback control makes it do a full postback instead of
            // an asynchronous one.
            scriptManager.RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }

        hdn_is_finished.Value = "0";
    }

    protected void DeleteStudentDisciplineRec(string snum, int rnum)
    {
        var disciplineDataTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        var communicationDataTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // delete from the repository
        var deleteQuery = "DELETE FROM " + disciplineDataTableName + " WHERE StuRefNum = '" + EscapeSql(snum) + "' AND AutoSequenceID = " + rnum + ";";
        // Communication rows are matched on DisciplineID alone. Both deletes are joined into one
        // string and passed to the transaction call together.
        var deleteCommunicationLogsQuery = "DELETE FROM " + communicationDataTableName + " WHERE DisciplineID = " + rnum + ";";
        DataAccess.RunNonQueryTransaction(deleteQuery + deleteCommunicationLogsQuery);

        // Insert event into the SIF Queue for selective push to Vendor Server
        if (Common.IsInterestingSifStudent(snum))
        {
            Common.Insert_SIF_Event(snum, "DELETE", "DisciplineIncident", "A", "Delete Incident.");
        }

        // reload the list...
        LoadDisciplineList(snum);
        update_panel_incident_detail.Update();
    }
}
